/*
 * Plays the frog's idle loop by stepping the texture offset over a sprite sheet of three columns
 * (x in steps of one third) and two rows (y 0 and -0.5), waiting between frames. CallAnimation
 * hides this object, shows Frog_Talk and asks it to play; FrogTalk shows this object again when
 * its frames end. The hand-off does not stop the idle loop, which keeps running while hidden.
 */
using UnityEngine;
using System.Collections;

public class FrogIdle : MonoBehaviour {

	private GameObject frogTalk;
	
	// Use this for initialization
	void Start () {
		
		frogTalk = GameObject.Find("Frog_Talk");
		StopAllCoroutines();
		StartCoroutine(FrogIdleAni());
	}
	
	void CallAnimation(){
		transform.renderer.enabled = false;
		frogTalk.renderer.enabled = true;
		frogTalk.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}
	
	IEnumerator FrogIdleAni(){
		
		for(int i=0; i<3; i++){
			renderer.material.mainTextureOffset = new Vector2(0.33333334f*i, 0);
			yield return new WaitForSeconds(0.2f);
		}
		
		renderer.material.mainTextureOffset = new Vector2(0.33333333f, 0);
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTextureOffset = new Vector2(0, 0);
		yield return new WaitForSeconds(0.2f);
		renderer.material.mainTextureOffset = new Vector2(0.33333333f, 0);
		yield return new WaitForSeconds(0.2f);
		renderer.material.mainTextureOffset = new Vector2(0.66666666f, 0);
		yield return new WaitForSeconds(0.2f);
		renderer.material.mainTextureOffset = new Vector2(0.33333333f, 0);
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTextureOffset = new Vector2(0, -0.5f);
		yield return new WaitForSeconds(0.2f);
		renderer.material.mainTextureOffset = new Vector2(0.33333333f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		renderer.material.mainTextureOffset = new Vector2(0, -0.5f);
		yield return new WaitForSeconds(0.2f);
		renderer.material.mainTextureOffset = new Vector2(0, 0);
		yield return new WaitForSeconds(0.2f);
		renderer.material.mainTextureOffset = new Vector2(0.66666666f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		
		// Each pass lasts 2.3 s and ends by starting a fresh pass, so one loop runs at a time.
		StartCoroutine(FrogIdleAni());
	}
}
