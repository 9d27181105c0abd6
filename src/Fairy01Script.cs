/*
 * On CallAnimation, steps across six frames of a horizontal strip, 1/6 apart and 0.1 s each, then
 * returns to the first frame.
 */
using UnityEngine;
using System.Collections;

public class Fairy01Script : MonoBehaviour {


	void CallAnimation(){
		StartCoroutine (FairyAnimation());
	}




	IEnumerator FairyAnimation(){

		for (int i =0; i<6; i++) {


			transform.renderer.material.mainTextureOffset = new Vector2(0.16666f*i,0);
			yield return new WaitForSeconds(0.1f);

			if(i == 5){

				transform.renderer.material.mainTextureOffset = new Vector2(0,0);
			}



		}



	}

}
