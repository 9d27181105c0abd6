/*
 * Plays the frog's talk frames on request: six frames alternating the top and bottom rows at 0.2 s
 * each, 1.2 s in all, then hides itself and shows Frog_Idle again.
 */
using UnityEngine;
using System.Collections;

public class FrogTalk : MonoBehaviour {

	private GameObject frog;
	// Use this for initialization
	void Start () {
		frog = GameObject.Find("Frog_Idle");
		renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
	}
	
	void CallAnimation(){
		StartCoroutine(FrogTalkAni());
	}
	
	IEnumerator FrogTalkAni(){
		for(int i=0; i<3; i++){
			for(int j=0; j<2; j++){
				renderer.material.mainTextureOffset = new Vector2(0, -0.5f*j);
				yield return new WaitForSeconds(0.2f);
			}
		}
		renderer.enabled = false;
		frog.renderer.enabled = true;
	}
}
