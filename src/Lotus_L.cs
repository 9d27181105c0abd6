/*
 * Drives the idle lotus, which loops a 3x3 sprite animation. On the Agree, DisAgree or Twinkle
 * messages it moves itself back to z = 10 and brings the matching reaction object to z = -7 before
 * sending that object CallAnimation; those objects later bring Lotus_L back to z = -7.
 * CallAnimation restarts the idle loop, and CallAnimation2 plays a short flicker before returning
 * to it.
 */
using UnityEngine;
using System.Collections;

public class Lotus_L : MonoBehaviour {
	
	//연꽃 연출, 감동 및 비감동 선택
	private GameObject _lotusAgree;
	private GameObject _lotusDisAgree;
	private GameObject _lotusTwinkle;
	
	void Start () {
		
		_lotusAgree = GameObject.Find("Lotus_Agree");
		_lotusDisAgree = GameObject.Find("Lotus_DisAgree");
		_lotusTwinkle = GameObject.Find("Lotus_Twinkle1");
		
		StartCoroutine(LotusAni());
	
	}
	
	private void CallAnimation() {
		StopAllCoroutines();
		StartCoroutine(LotusAni());		
	}
	
	IEnumerator LotusAni() {
		for(int i = 0; i < 3; i++) {
			for(int j = 0; j < 3; j++) {
				if(i == 1 && j == 1) {
					transform.renderer.material.mainTextureOffset = new Vector2(0, 0);
					yield return new WaitForSeconds(0.3f);
				}
				// Walks the nine cells row by row, a third of the sheet each. Before the centre
				// cell (1,1) it shows the first frame for an extra 0.3 s, so one cycle has ten
				// frames and lasts 3 s.
				transform.renderer.material.mainTextureOffset = new Vector2(0.333333f * j, -0.333333f * i);
				yield return new WaitForSeconds(0.3f);
			}
		}
		// Restarts itself as a new coroutine instead of looping, so the animation repeats until
		// StopAllCoroutines is called.
		StartCoroutine(LotusAni());
	}
	

	
	//연꽃 중첩 작업 함수 호출2
	private void CallAnimation2() {
		StopAllCoroutines();
		StartCoroutine(LotusAni2());		
	}
	
	//연꽃 중첩 작업 코루틴2
	IEnumerator LotusAni2() {
		for(int i = 0; i < 8; i++) {
			if(i % 2 == 0) {
				transform.renderer.material.mainTextureOffset = new Vector2(0, 0);
			}
			else {
				transform.renderer.material.mainTextureOffset = new Vector2(1.0f/3.0f, 0);
			}
			yield return new WaitForSeconds(0.1f);
		}
		
		
		StopAllCoroutines();
		StartCoroutine(LotusAni());
	}

	//연꽃 감동 호출 함수
	void Agree() {
		transform.position = new Vector3(transform.position.x,transform.position.y,10);
		_lotusAgree.transform.position = new Vector3(_lotusAgree.transform.position.x,_lotusAgree.transform.position.y,-7);
		_lotusAgree.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}
	
	//연꽃 비감동 호출 함수
	void DisAgree() {
		transform.position = new Vector3(transform.position.x,transform.position.y,10);
		_lotusDisAgree.transform.position = new Vector3(_lotusDisAgree.transform.position.x,_lotusDisAgree.transform.position.y,-7);
		_lotusDisAgree.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}
	
	//연꽃 반짝임 호출 함수
	void Twinkle() {
		SoundController.PlaySound(SoundController.LotusTwinkle);
		transform.position = new Vector3(transform.position.x,transform.position.y,10);
		_lotusTwinkle.transform.position = new Vector3(_lotusTwinkle.transform.position.x,_lotusTwinkle.transform.position.y,-7);
		_lotusTwinkle.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);		
	}
}
