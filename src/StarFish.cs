using UnityEngine;
using System.Collections;

public class StarFish : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	void CallAnimation()
	{
		StopAllCoroutines();
		StartCoroutine(StarFishAni());
	}

	/// <summary>
	/// Four frames on a 2x2 sheet, 0.1s each, read left to right then top to bottom.
	/// </summary>
	IEnumerator StarFishAni()
	{
		for(int y = 0 ; y<2 ; y++)
		{
			for(int x = 0 ; x<2 ; x++)
			{
				transform.renderer.material.mainTextureOffset = new Vector2(0.5f*x,-0.5f*y);
				yield return new WaitForSeconds(0.1f);
			}
		}

		// Only hide after collection, which is signalled by the collider already being off.
		if(transform.collider.enabled == false)
		{
			transform.renderer.enabled = false;
			transform.GetChild(0).renderer.enabled = false;
		}
	}
}
