/*
 * Drives the hunter bandit's loop and the bell sequence it leads to. CallAnimation shows a laugh
 * and makes the hammer and shovel bandits smile. At the laugh's end it sends CallAnimation to the
 * object found as Bandit_Hunter_Reload, whose coroutine chains on to the shot animation and back
 * here. A hit stops that chain, plays StoneAni4 and the hit flash, and is counted in _checkHit.
 * The first hit only restarts the chain; later hits play a bell shot that rings the bell, or sends
 * CallBellDrop to StageManager once the count passes 3.
 */
using UnityEngine;
using System.Collections;

public class Bandit_Hunter_LOL : MonoBehaviour {

	GameObject _reload;
	GameObject _shot;
	GameObject _shot2;
	GameObject _stone;
	GameObject _stageManager;
	GameObject _bell;
	GameObject _arrow;
	public GameObject BanditHammer;
	public GameObject BanditShovel;
	public GameObject BanditHunterHit;
	public GameObject BanditHunterShot;
	public GameObject Hit;
	/// <summary>
	/// Rises by one after the first hit and after each bell shot that does not end in the drop.
	/// </summary>
	int _checkHit;
	int _cnt;

	void Start () {
		_reload = GameObject.Find("Bandit_Hunter_Reload");
		_shot = GameObject.Find("Bandit_Hunter_Shot");
		_shot2 = GameObject.Find("Bandit_Hunter_Reload");
		_stone = GameObject.Find("Stone");
		_stageManager = GameObject.Find("StageManager");
		_bell = GameObject.Find("Bell01");
		_arrow = GameObject.Find("Arrow2");
		_checkHit = 0;
		_cnt = 0;
	}

	void CallAnimation(){
		transform.renderer.enabled = true;
		StartCoroutine(LOLAni());
		BanditHammer.SendMessage("CallBanditHammerSmile", SendMessageOptions.DontRequireReceiver);
		BanditShovel.SendMessage("CallBanditShovelSmile", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Alternates two frames six times at 0.2 s, 1.2 s in all, then resets the offset so the next
	/// laugh starts at frame 0.
	/// </summary>
	IEnumerator LOLAni(){
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.material.mainTextureOffset = new Vector2(0.5f, 0f);
		yield return new WaitForSeconds(0.2f);
		transform.renderer.enabled = false;
		transform.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		_reload.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
	}

	void CallBanditHunterHit(){
		// Stops an unfinished laugh before it can hand off to the reload again.
		StopAllCoroutines();
		transform.renderer.enabled = false;
		BanditHunterHit.transform.renderer.enabled = true;
		_shot.SendMessage("CallStopLoop", SendMessageOptions.DontRequireReceiver);
		_reload.SendMessage("CallStopRoop", SendMessageOptions.DontRequireReceiver);
		StartCoroutine(BanditHunterHitAni());
	}

	IEnumerator BanditHunterHitAni(){
		transform.collider.enabled = false;
		_stone.animation.Play("StoneAni4");
		Hit.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);

		for(int i=0; i<2; i++){
			BanditHunterHit.transform.renderer.material.mainTextureOffset = new Vector2(0.5f*i, 0f);
			yield return new WaitForSeconds(0.2f);
		}
		// With _checkHit at 0 the hit only restarts the loop; from 1 on, the bell shot runs
		// instead and raises the count itself.
		if(_checkHit<1){
			_shot2.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			_checkHit++;
			transform.collider.enabled = true;
			StageManager.control2 = 0;
		}else{
			CallBanditHunterBellShot();
			// Checked right after the shot coroutine starts, before it has changed _checkHit.
			if(_checkHit>3){
				transform.collider.enabled = false;
			}
		}
		BanditHunterHit.transform.renderer.enabled = false;
	}

	void CallBanditHunterBellShot(){
		BanditHunterShot.renderer.enabled = true;
		StartCoroutine(BanditHunterBellShot());
	}

	IEnumerator BanditHunterBellShot(){
		for(int j=0; j<2; j++){
			for(int i=0; i<3; i++){
				BanditHunterShot.renderer.material.mainTextureOffset = new Vector2(0.33333334f*i, -0.5f*j);
				yield return new WaitForSeconds(0.2f);
				// Fires on the second row's middle frame, after five 0.2 s waits, 1.0 s into the
				// shot.
				if(j==1 && i==1){
					SoundController.PlaySound(SoundController.Arrow2);
					_arrow.animation.Play("ArrowAni2");
				}
			}
		}
		// Trace: hits two to four end in the else branch and raise the count to 2, 3 and 4. The
		// fifth hit finds 4 > 3, leaves the collider off and the shot sprite shown, and requests
		// the drop after 0.2 s.
		if(_checkHit>3){
			transform.collider.enabled = false;
			yield return new WaitForSeconds(0.2f);
			_stageManager.SendMessage("CallBellDrop", SendMessageOptions.DontRequireReceiver);
		}else{
			_shot2.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			BanditHunterShot.renderer.enabled = false;
			_checkHit++;
			_bell.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
			// The collider is re-enabled and StageManager.control2 cleared, as the other hit
			// handlers do when they finish.
			transform.collider.enabled = true;
			StageManager.control2 = 0;
		}
	}
}
