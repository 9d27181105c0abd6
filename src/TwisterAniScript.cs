/*
 * From Start, cycles the texture offset through four positions, 0.05 s each, for as long as the
 * object exists.
 */
using UnityEngine;
using System.Collections;

public class TwisterAniScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

		StartCoroutine (TwisterAnimation ());
	
	}
	

	



	IEnumerator TwisterAnimation(){
		
		for (int i =0; i<5; i++) {
			
			transform.renderer.material.mainTextureOffset = new Vector2(0,0);
			yield return new WaitForSeconds(0.05f);
			

			transform.renderer.material.mainTextureOffset = new Vector2(0.5f,0);
			yield return new WaitForSeconds(0.05f);
			

			transform.renderer.material.mainTextureOffset = new Vector2(0,-0.5f);
			yield return new WaitForSeconds(0.05f);

			transform.renderer.material.mainTextureOffset = new Vector2(0.5f,-0.5f);
			yield return new WaitForSeconds(0.05f);
			
			
			
			
			// Resetting i to 0 lets i++ make it 1, which keeps i under 5, so the loop never exits.
			if(i == 4){
				
				i = 0;
				
				
			}
			
			
			
		}
		
		
		


		
		
		
	}




	

}
