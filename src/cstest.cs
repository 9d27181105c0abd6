/*
 * On CallAnimation, plays spawn, then after 3 s lowers this object by 0.05 units.
 */
using UnityEngine;
using System.Collections;

public class Cstest : MonoBehaviour {
	
	
	
	void CallAnimation(){
		StartCoroutine (AnimationPlay ());


	}




	IEnumerator AnimationPlay(){

		animation.Play ("spawn");
		yield return new WaitForSeconds(3f);

		transform.position -= new Vector3(0,0.05f,0);
		yield return new WaitForSeconds(0.2f);




	}
	
	



}
