/*
 * Plays the mushroom once across a four-column sheet, with x offsets from 0 to 0.75 at 0.2 seconds
 * each, and stops on the last frame; a new call restarts it.
 */
using UnityEngine;
using System.Collections;

public class MushroomAni : MonoBehaviour {

	void CallAnimation()
	{
		StopAllCoroutines ();
		StartCoroutine (MushroomAniPlay ());
	}

	IEnumerator MushroomAniPlay()
	{
		for(int i = 0; i < 4; i++)
		{
			transform.renderer.material.mainTextureOffset = new Vector2(0.25f * i, 0f);
			
			yield return new WaitForSeconds(0.2f);
		}
	}
}
