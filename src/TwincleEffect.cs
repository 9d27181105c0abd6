/*
 * Loops a twelve-frame sprite sheet on this object's material, pausing 0.2 s per frame, until
 * HideEffect stops it and hides the renderer.
 */
using UnityEngine;
using System.Collections;

public class TwincleEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine (TwincleEffectStart ());
	}

	IEnumerator TwincleEffectStart()
	{
		for(int y = 0; y < 3; y++)
		{
			for(int x = 0; x < 4; x ++)
			{
				// The sheet is four columns by three rows: x steps 0.25 and y steps down a third.
				renderer.material.mainTextureOffset = new Vector2(0.25f*x,-0.33333334f*y);
				yield return new WaitForSeconds(0.2f);
			}
		}
		yield return new WaitForSeconds(0.2f);
		StartCoroutine (TwincleEffectStart());
	}

	void HideEffect()
	{
		StopAllCoroutines();
		transform.renderer.enabled = false;
	}
}
