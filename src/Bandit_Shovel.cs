/*
 * Animates the shovel bandit in the same pattern as the hammer bandit. A smile request runs a
 * laugh unless a hit is under way. A hit stops the laugh and shows the hit sprite for two 0.2 s
 * frames, playing StoneAni3 and the hit flash. It then restores the bandit and clears
 * StageManager.control2.
 */
using UnityEngine;
using System.Collections;

public class Bandit_Shovel : MonoBehaviour {

	public GameObject BanditShovelHit;
	public GameObject Hit;
	GameObject _stone;
	bool _hit;

	void Start () {
		_hit = false;
		_stone = GameObject.Find("Stone");
	}
	
	void Update () {
	
	}

	void CallBanditShovelSmile(){
		if(!_hit){
			transform.renderer.enabled = true;
			StartCoroutine(BanditShovelSmileAni());
		}
	}

	IEnumerator BanditShovelSmileAni(){
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		// The first frame is held 0.4 s, so this laugh lasts 0.4 + 6 × 0.2 = 1.6 s.
		yield return new WaitForSeconds(0.4f);
		for(int j=0; j<3; j++){
			for(int i=1; i<3; i++){
				transform.renderer.material.mainTextureOffset = new Vector2(0.333333f*i, 0f);
				yield return new WaitForSeconds(0.2f);
			}
		}
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
	}

	void CallBanditShovelHit(){
		StopAllCoroutines();
		_hit = true;
		transform.renderer.enabled = false;
		BanditShovelHit.transform.renderer.enabled = true;
		StartCoroutine(BanditShovelHitAni());
	}

	IEnumerator BanditShovelHitAni(){
		transform.collider.enabled = false;
		_stone.animation.Play("StoneAni3");
		Hit.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
		for(int i=0; i<2; i++){
			BanditShovelHit.transform.renderer.material.mainTextureOffset = new Vector2(0.5f*i, 0f);
			yield return new WaitForSeconds(0.2f);
		}
		StageManager.control2 = 0;
		transform.collider.enabled = true;
		transform.renderer.enabled = true;
		BanditShovelHit.transform.renderer.enabled = false;
		_hit = false;
	}
}
