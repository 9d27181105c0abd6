/*
 * On EffectTwister, sets this object's scale to 8 by 8 at once; nothing follows the 0.1 s wait.
 */
using UnityEngine;
using System.Collections;

public class TwisterScale : MonoBehaviour {



	GameObject obj;
	GameObject obj2;

	void Start () {
	
	}
	

	void EffectTwister(){
		StartCoroutine (ScaleControl());

	}


	IEnumerator ScaleControl(){

		transform.localScale = new Vector3 (8,8,1);
		yield return new WaitForSeconds (0.1f);



	}

}
