/*
 * Plays spray when the mouse button goes down and waterpistol_idle when it is released.
 */
using UnityEngine;

public class SampleOnule : MonoBehaviour {


	
	
	void Update () {

		if(Input.GetMouseButtonDown(0)){

			animation.CrossFade("spray");
		}

		if(Input.GetMouseButtonUp(0)){

			animation.CrossFade("waterpistol_idle");
		}

	}
}
