/*
 * Animates the hammer bandit. CallBanditHammerSmile runs a laugh on a three-column texture sheet
 * unless a hit is in progress. CallBanditHammerHit cancels the laugh and swaps to the hit sprite,
 * then plays StoneAni2 and the shared hit flash. It ends by restoring the bandit and clearing
 * StageManager.control2.
 */
using UnityEngine;
using System.Collections;

public class Bandit_Hammer : MonoBehaviour {

	public GameObject BanditHammer_Hit;
	public GameObject Hit;
	GameObject _stone;
	/// <summary>
	/// True from a hit until its animation ends; smile requests during that window are ignored.
	/// </summary>
	bool _hit;

	void Start () {
		_hit = false;
		_stone = GameObject.Find("Stone");
	}
	
	void Update () {
	
	}

	void CallBanditHammerSmile(){
		if(!_hit){
			transform.renderer.enabled = true;
			StartCoroutine(BanditHammerSmileAni());
		}
	}

	IEnumerator BanditHammerSmileAni(){
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		for(int j=0; j<3; j++){
			// Frames 1 and 2 alternate three times at 0.2 s each, so the laugh lasts 0.2 + 6 × 0.2
			// = 1.4 s.
			for(int i=1; i<3; i++){
				transform.renderer.material.mainTextureOffset = new Vector2(0.333333f*i, 0f);
				yield return new WaitForSeconds(0.2f);
			}
		}
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
	}

	void CallBanditHammerHit(){
		StopAllCoroutines();
		_hit = true;
		transform.renderer.enabled = false;
		BanditHammer_Hit.transform.renderer.enabled = true;
		StartCoroutine(BanditHammerHitAni());
	}

	IEnumerator BanditHammerHitAni(){
		transform.collider.enabled = false;
		_stone.animation.Play("StoneAni2");
		Hit.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
		for(int i=0; i<2; i++){
			BanditHammer_Hit.transform.renderer.material.mainTextureOffset = new Vector2(0.5f*i, 0f);
			yield return new WaitForSeconds(0.2f);
		}
		StageManager.control2 = 0;
		transform.collider.enabled = true;
		transform.renderer.enabled = true;
		BanditHammer_Hit.transform.renderer.enabled = false;
		_hit = false;
	}
}
