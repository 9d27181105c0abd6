/*
 * Plays the linen falling from the holy tree. This sprite takes the place of HolyTree_Linen_Left
 * and steps through four drop textures at 0.1 seconds each. It then hides and hands over to
 * UI_Linen, which becomes visible and clickable and plays its DropAni clip.
 */
using UnityEngine;
using System.Collections;

public class HolyTreeLinenDrop : MonoBehaviour {

	private GameObject _linenLeft;

	private GameObject _itemLinen;

	// Use this for initialization
	void Start () 
	{
		_linenLeft = GameObject.Find("HolyTree_Linen_Left");
		_itemLinen = GameObject.Find("UI_Linen");
	}

	void CallAnimation()
	{
		transform.renderer.enabled = true;
		_linenLeft.transform.renderer.enabled = false;

		StartCoroutine (LinenDropPlay ());
	}

	IEnumerator LinenDropPlay()
	{
		for(int i = 1; i < 5; i++)
		{
			transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTree_Linen_Drop_0" + i) as Texture2D;

			yield return new WaitForSeconds(0.1f);
		}


		transform.renderer.enabled = false;
		// Turning off the left linen's collider keeps it from being clicked once it has fallen.
		_linenLeft.transform.collider.enabled = false;

		_itemLinen.transform.renderer.enabled = true;
		_itemLinen.transform.collider.enabled = true;
		_itemLinen.animation.Play("DropAni");
	}
}
