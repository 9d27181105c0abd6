/*
 * Plays a two-frame pumpkin animation, stepping the texture offset between y 0 and -0.5 four times
 * at 0.1 s per frame.
 */
using UnityEngine;
using System.Collections;

public class PumpkinScript : MonoBehaviour {

	void CallAnimation()
    {
        StartCoroutine(PumpkinAni());
    }
	
    IEnumerator PumpkinAni()
    {
		for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                transform.renderer.material.mainTextureOffset = new Vector2(0, -0.5f * j);
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
}
