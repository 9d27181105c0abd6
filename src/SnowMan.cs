/*
 * Loops a 2x2 sprite sheet at 0.2 s per frame. The first CallAnimation reveals UI_SnowMan, enables
 * its collider and plays DropAni on it; drop then stays 1, so later calls do nothing.
 */
using UnityEngine;
using System.Collections;

public class SnowMan : MonoBehaviour {

	private GameObject _uiSnowMan;
	
	//생성된 눈사람이 1번만 생성되게 하기 위한 변수
	private int drop;
	// Use this for initialization
	void Start () {
		StartCoroutine(SnowManAni());
		
		_uiSnowMan = GameObject.Find("UI_SnowMan");
		drop = 0;
	}
	
	void CallAnimation(){
		if(drop == 0){
			_uiSnowMan.renderer.enabled = true;
			_uiSnowMan.collider.enabled = true;
			_uiSnowMan.animation.Play("DropAni");
			drop = 1;
		}
	}
	
	IEnumerator SnowManAni(){
		
		for(int i=0; i<2; i++){
			for(int j=0; j<2; j++){
				renderer.material.mainTextureOffset = new Vector2(0.5f*j, -0.5f*i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		StartCoroutine( SnowManAni() );
	}
}
