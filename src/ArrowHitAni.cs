/*
 * Plays a one-shot hit flash when sent CallAnimation: it steps the texture offset across three
 * columns at 0.1 s each, then hides the renderer.
 */
using UnityEngine;
using System.Collections;

public class ArrowHitAni : MonoBehaviour {

	
	void CallAnimation(){
		transform.renderer.enabled = true;
		StartCoroutine(HitAnimation());
	}

	IEnumerator HitAnimation(){
		for(int i=0; i<3; i++){
			transform.renderer.material.mainTextureOffset = new Vector2(0.33333334f*i, 0f);
			yield return new WaitForSeconds(0.1f);
			if(i==2){
				transform.renderer.enabled = false;
			}
		}
	}
}
