/*
 * On CallAnimation, steps the texture offset down by 1/6 six times at 0.1 s each and stays on the
 * sixth frame.
 */
using UnityEngine;
using System.Collections;

public class Fairy02Script : MonoBehaviour {



	void CallAnimation(){
		StartCoroutine (FairyAnimation());
	}




	IEnumerator FairyAnimation(){

		for (int i =0; i<6; i++) {


			transform.renderer.material.mainTextureOffset = new Vector2(0,-0.16666f*i);
			
			yield return new WaitForSeconds(0.1f);




		}
		
		
		
	}

}
