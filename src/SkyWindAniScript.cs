/*
 * Loops forever: shows wind textures 1 to 7 at 0.25 s each, hides for 4 s, then tells the dry tree
 * to animate, so one cycle lasts 5.75 s.
 */
using UnityEngine;
using System.Collections;

public class SkyWindAniScript : MonoBehaviour {

	Ray ray;
	
	RaycastHit hit;
	
	
	GameObject _dryTree;

	void Start () {
		_dryTree = GameObject.FindWithTag ("Stage1_DryTree");
		StartCoroutine(WindChangeTexture());
	
	}
	



	
	IEnumerator WindChangeTexture(){





		for (int i =1; i<9; i++) {




			if(i == 8){

				
				transform.renderer.enabled = false;
				yield return new WaitForSeconds(4f);
				_dryTree.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
				
				transform.renderer.enabled = true;
			}



			else{

				transform.renderer.material.mainTexture = Resources.Load("Texture/Stage1/wind"+i) as Texture2D;

				yield return new WaitForSeconds(0.25f);
				
				
				
			}
			
			
			// Setting i to 0 lets the loop's increment bring it back to 1, so the cycle never
			// ends.
			if(i > 7){
				
				i = 0;
				
			}
			
		}






	}
	

}
