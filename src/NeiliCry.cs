/*
 * Loops a crying sprite over a 2x2 sheet at 0.2 s per frame, in the order top-left, top-right,
 * bottom-left, bottom-right. CallAnimation hides this object, shows Neili and sends it
 * CallAnimation.
 */
using UnityEngine;
using System.Collections;

public class NeiliCry : MonoBehaviour {

	private GameObject idle;
	// Use this for initialization
	void Start () {
		
		idle = GameObject.Find("Neili");
		StartCoroutine(NeiliCryAni());
	}
	
	void Update(){
		
	}
	
	void CallAnimation(){
		transform.renderer.enabled = false;
		idle.renderer.enabled = true;
		idle.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}
	
	IEnumerator NeiliCryAni(){
		
		for(int i=0; i<2; i++){
			for(int j=0; j<2; j++){
				renderer.material.mainTextureOffset = new Vector2(0.5f*j, -0.5f*i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		
		StartCoroutine(NeiliCryAni());
	}
}
