/*
 * Start plays the clip "testRoseAni"; CallAnimation stops it, plays "testRoseAniClick", waits one
 * second, then plays "testRoseAni" again.
 */
using UnityEngine;
using System.Collections;

public class BubbleFlowerAniScript : MonoBehaviour
{
	private void Start() 
	{
		animation.Play("testRoseAni");
	}

	private void CallAnimation()
	{
		StartCoroutine(BubbleFlower());
	}
	
	private IEnumerator BubbleFlower()
	{

        animation.Stop();
		animation.Play("testRoseAniClick");
		yield return new WaitForSeconds(1f);
        animation.Stop();
		animation.Play("testRoseAni");
	}
}
