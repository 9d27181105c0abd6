/*
 * On ChangeAlpha, re-enables the dust grave, fades this object's alpha from 1 to 0 in eleven 0.2 s
 * steps, then destroys the object.
 */
using UnityEngine;
using System.Collections;

public class TwisterAlphaChange : MonoBehaviour {


	GameObject _dustGrave;

	void Start () {
	
		_dustGrave = GameObject.FindWithTag ("Stage1_DustGrave");
	}
	

	void ChangeAlpha(){
		StartCoroutine(Change());

		
		_dustGrave.SendMessage("EnableDustGrave");
		
		
	}


	IEnumerator Change(){
		for(int i =10; i >-1; i--){
			
			
			transform.renderer.material.color = new Color(1,1,1,0.1f*i);
			yield return new WaitForSeconds(0.2f);
			
			if(i == 0){
				

				Destroy( gameObject);
				Resources.UnloadUnusedAssets();
				System.GC.Collect();
				
			}
			
			
			
		}
	

		// Destroy takes effect at the end of the frame, so this line still runs right after the
		// last step.
		StageManager.control2 = 0; //작업 끊김

	}

}
