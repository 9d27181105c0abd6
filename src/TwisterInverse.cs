/*
 * Runs the same endless four-step texture cycle as TwisterAniScript, 0.05 s per step, but visits
 * the offsets in reverse order.
 */
using UnityEngine;
using System.Collections;

public class TwisterInverse : MonoBehaviour {



	// Use this for initialization
	void Start () {
		
		StartCoroutine (TwisterAnimation ());
		
	}
	
	
	
	
	
	IEnumerator TwisterAnimation(){
		
		for (int i =0; i<5; i++) {
			
			
			transform.renderer.material.mainTextureOffset = new Vector2(0.5f,-0.5f);
			yield return new WaitForSeconds(0.05f);
			
			
			transform.renderer.material.mainTextureOffset = new Vector2(0,-0.5f);
			yield return new WaitForSeconds(0.05f);
			
			
			transform.renderer.material.mainTextureOffset = new Vector2(0.5f,0);
			yield return new WaitForSeconds(0.05f);
			
			transform.renderer.material.mainTextureOffset = new Vector2(0,0);
			yield return new WaitForSeconds(0.05f);
			
			
			
			
			// i goes back to 0 and then to 1 after the increment, so the cycle never stops.
			if(i == 4){
				
				i = 0;
				
				
			}
			
			
			
		}
		
		
		
		
		
		
		
	}
}
