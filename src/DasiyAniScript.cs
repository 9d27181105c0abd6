/*
 * Plays "testRoseAni" from Start; when CallAnimation runs, its coroutine swaps to
 * "testRoseAniClick" for one second, then goes back to "testRoseAni".
 */
using UnityEngine;
using System.Collections;

public class DasiyAniScript : MonoBehaviour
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
