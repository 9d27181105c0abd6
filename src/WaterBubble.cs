/*
 * Loops a three-frame sprite sheet by shifting the texture offset down a third every 0.3 seconds,
 * restarting endlessly.
 */
using UnityEngine;
using System.Collections;

// 눈벌레 스프라이트 애니메이션
public class WaterBubble : MonoBehaviour
{	
	void Start()
	{
		StartCoroutine(WaterBubbleAni());
	}
	IEnumerator WaterBubbleAni()
	{
		for(int i=0; i<3; i++)
		{
			transform.renderer.material.mainTextureOffset = new Vector2(0, -0.33333334f*i);
			yield return new WaitForSeconds(0.3f);	
		}
		StartCoroutine(WaterBubbleAni());
	}
}
