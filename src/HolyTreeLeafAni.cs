/*
 * Shakes the holy tree's leaves by alternating the HolyTreeAni_01 and _02 textures from Resources
 * four times at 0.1 seconds each, 0.8 seconds in all, and ends on _01; a new call restarts the
 * sequence.
 */
using UnityEngine;
using System.Collections;

public class HolyTreeLeafAni : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	void CallAnimation()
	{
		StopAllCoroutines ();
		StartCoroutine (TreeLeafAni ());
	}

	IEnumerator TreeLeafAni()
	{
		transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTreeAni_01") as Texture2D;

		for(int i = 0; i < 4; i++)
		{
			for(int j = 1; j < 3; j++)
			{
				transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTreeAni_0" + j) as Texture2D;

				yield return new WaitForSeconds(0.1f);
			}
		}


		transform.renderer.material.mainTexture = Resources.Load("Texture/Stage6/HolyTreeAni_01") as Texture2D;
	}
}
