/*
 * Flips the texture offset between two frames eight times, 0.1 s apiece, when CallAnimation
 * arrives. SkyWindAniScript sends that message at the end of each wind cycle.
 */
using UnityEngine;
using System.Collections;

public class DryTreeAniScript : MonoBehaviour {


	void Start () {
	
	}




	void CallAnimation(){
		StartCoroutine(AniDryTree());

	}




	
	IEnumerator AniDryTree(){




		for (int i =0; i<8; i++) {
			
			
			transform.renderer.material.mainTextureOffset = new Vector2(0.3333f,0);
			yield return new WaitForSeconds(0.1f);
			
			transform.renderer.material.mainTextureOffset = new Vector2(0,0);
			yield return new WaitForSeconds(0.1f);
			
			if(i == 7){
				
				yield break;			
				
			}
			
			

		}





	}
	

}
