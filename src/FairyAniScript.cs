/*
 * When CallAnimation runs, steps the texture offset down in sixths of V through six frames at 0.1
 * s each, then resets it to 0, 0.
 */
using UnityEngine;
using System.Collections;

public class FairyAniScript : MonoBehaviour
{
	private void CallAnimation()
	{
		StartCoroutine(FairyAni());
	}
	
	private IEnumerator FairyAni()
	{
		for(int i = 0; i < 6; i++)
		{
            transform.renderer.material.mainTextureOffset = new Vector2(0F, -0.16666f * i);
            yield return new WaitForSeconds(0.1f);
			if(i ==5)
			{
				transform.renderer.material.mainTextureOffset = new Vector2(0F, 0F);
			}
		}
	}
}
