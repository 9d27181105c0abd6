/*
 * Fades a dummy grass object in, then starts the goat's second walk. Start makes the object fully
 * transparent. CallAnimation moves the child shadow to z -5, raises alpha from 0.1 to 1.0 in ten
 * 0.05 s steps, waits 2 s more, sends CallAnimation2 to the walk pose and then disables the goat's
 * collider.
 */
using UnityEngine;
using System.Collections;

public class GrassDumyScript : MonoBehaviour {

	private GameObject _goatWalk;
	private GameObject _goat;
	
	// Use this for initialization
	void Start () {
		_goatWalk = GameObject.FindWithTag("Stage3_Goat_Walk");
		_goat = GameObject.Find("Goat");
		
		renderer.material.color = new Color(1f, 1f, 1f, 0);
	}
		
	void CallAnimation() { // anim
		StartCoroutine(GrassDumyCut());
	}
	
	IEnumerator GrassDumyCut() {
		transform.FindChild("GrassDumyShadow").transform.position= new Vector3(transform.position.x, transform.position.y, -5f);
		for(int i = 1; i < 11; i++) {
		   renderer.material.color = new Color(1f, 1f, 1f, 0.1f*i);
		   yield return new WaitForSeconds(.05f);
	    }
		yield return new WaitForSeconds(2);
	    _goatWalk.SendMessage("CallAnimation2",SendMessageOptions.DontRequireReceiver);
		_goat.collider.enabled = false;
	}
}
