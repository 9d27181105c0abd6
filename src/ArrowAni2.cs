/*
 * Shows or hides this arrow, and on CallHitAni swaps it for a two-frame spin: the arrow hides,
 * Arrow2Spin_01 shows for 0.1 seconds, then Arrow2Spin_02 shows for 0.1 seconds, and after that
 * all three stay hidden.
 */
using UnityEngine;
using System.Collections;

public class ArrowAni2 : MonoBehaviour {
	
	private GameObject[] arrowSpin;

	// Use this for initialization
	void Start () 
	{
		arrowSpin = new GameObject[2];
		for(int i = 0; i < 2; i++)
		{
			arrowSpin[i] = GameObject.Find("Arrow2Spin_0" + (i+1));
		}
	}
	
	void ArrowVisible()
	{
		transform.renderer.enabled = true;
	}
	
	void ArrowInvisible()
	{
		transform.renderer.enabled = false;
	}

	void CallHitAni()
	{
		StartCoroutine (HitAniPlay ());
	}

	IEnumerator HitAniPlay()
	{
		// The arrow is not shown again here; ArrowVisible has to be called to bring it back.
		transform.renderer.enabled = false;
		arrowSpin [0].transform.renderer.enabled = true;

		yield return new WaitForSeconds(0.1f);

		arrowSpin[0].transform.renderer.enabled = false;
		arrowSpin[1].transform.renderer.enabled = true;

		yield return new WaitForSeconds(0.1f);

		arrowSpin[1].transform.renderer.enabled = false;
	}
}
