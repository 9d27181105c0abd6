/*
 * Plays the lotus's unmoved reaction when sent CallAnimation, alternating the second and third
 * frames of the top row. It then pushes itself back to z = 10 and brings Lotus_L forward to z =
 * -7, undoing the swap that Lotus_L.DisAgree made.
 */
using UnityEngine;
using System.Collections;

public class Lotus_DisAgree : MonoBehaviour {
	
	private GameObject _lotus;
	
	void Start () {
		_lotus = GameObject.Find("Lotus_L");
	}
	
	//연꽃 비감동 연출 함수 호출
	private void CallAnimation() {
		StartCoroutine(LotusDisAgree());
	}
	
	//연꽃 비감동 연출 코루틴
	IEnumerator LotusDisAgree() {
		// The first frame holds 0.5 s and each later one 0.2 s.
		transform.renderer.material.mainTextureOffset = new Vector2(0,0);
		yield return new WaitForSeconds(0.5f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.333333f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.666666f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.333333f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.renderer.material.mainTextureOffset = new Vector2(0.666666f,0);
		yield return new WaitForSeconds(0.2f);
		
		transform.position = new Vector3(transform.position.x,transform.position.y,10);
		_lotus.transform.position = new Vector3(_lotus.transform.position.x,_lotus.transform.position.y,-7);
	}
}
