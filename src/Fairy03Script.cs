/*
 * On CallAnimation, steps the texture offset right by 1/6 six times at 0.1 s each, leaving the
 * sixth frame showing.
 */
using UnityEngine;
using System.Collections;

public class Fairy03Script : MonoBehaviour {



	void CallAnimation(){
		StartCoroutine (FairyAnimation());
	}




	IEnumerator FairyAnimation(){
		
		for (int i =0; i<6; i++) {
			
			
			transform.renderer.material.mainTextureOffset = new Vector2(0.16666f*i,0);
			yield return new WaitForSeconds(0.1f);
			
			



		}
		
		
		
	}
}
