/*
 * Plays the lotus twinkle when sent CallAnimation: it flickers between two frames, starts the
 * Lotus_Twinkle2 overlay, finishes its own frames, then brings Lotus_L back to z = -7. After that
 * it destroys the agree, disagree and its own objects, enables the Lotus collider, shows
 * Stage5Interect's Exclamation object and runs a garbage collection and an unused-asset unload.
 */
using UnityEngine;
using System.Collections;

public class Lotus_Twinkel1 : MonoBehaviour {
	
	//레이어 연출
	private GameObject _twinkle;
	
	//중첩작업을 위한 게임 오브젝트
	private GameObject _lotus;
	private GameObject _agree;
	private GameObject _disagree;
	private GameObject _lotus2;
	
	void Start () {
		
		_twinkle = GameObject.Find("Lotus_Twinkle2");
		
		_lotus = GameObject.Find("Lotus_L");
		_agree = GameObject.Find("Lotus_Agree");
		_disagree = GameObject.Find("Lotus_DisAgree");
		_lotus2 = GameObject.Find("Lotus");
	
	}
	
	private void CallAnimation() {
		StartCoroutine(LotusTwinkle01());
	}
	
	IEnumerator LotusTwinkle01() {
		yield return new WaitForSeconds(0.1f);
		// i runs from 1 to 14, so the fourteen 0.1 s frames start on the offset-0 frame and end on
		// the 0.333 frame.
		for(int i = 1; i < 15; i++) {
			if(i % 2 == 0) {
				transform.renderer.material.mainTextureOffset = new Vector2(0.3333333f,0);
				yield return new WaitForSeconds(0.1f);
			}
			else {
				transform.renderer.material.mainTextureOffset = new Vector2(0,0);
				yield return new WaitForSeconds(0.1f);
			}
		}
		transform.renderer.material.mainTextureOffset = new Vector2(0.666666f,0);
		
		_twinkle.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0,-0.5f);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.333333f,-0.5f);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0,0);
		yield return new WaitForSeconds(0.1f);
		
		_lotus.transform.position = new Vector3(_lotus.transform.position.x,_lotus.transform.position.y,-7);
		transform.position = new Vector3(transform.position.x,transform.position.y,10);
		
		//오브젝트 제거
		Destroy(_agree);
		Destroy(_disagree);
		// Unity defers Destroy until after the current frame, so the lines below still run in this
		// coroutine.
		Destroy(transform.gameObject);
		
		
		_lotus2.collider.enabled = true;
		
		Stage5Interect.Exclamation.renderer.enabled = true;
		
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		
	}
}
