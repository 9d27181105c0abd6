/*
 * Scripts the stage-one story beats on the character's box: the twister walks, a refusal, the
 * glove pickup and the fade to Stage2. Each beat is a coroutine started by a Call* message. Most
 * set StageManager.control2 to 1 while running and clear it, along with the other control flags,
 * when done. Start publishes the arrow and move-trigger objects through static fields that
 * DustGraveScript also reads. The ArrowPos* methods move ArrowDown between fixed spots.
 */
using UnityEngine;
using System.Collections;

public class Stage1_Onule_Interect : MonoBehaviour {

	public static GameObject _moveTrigger;

	GameObject _manager;
	GameObject _onule;
	GameObject _uiGlove;
	GameObject _loading;
	GameObject _manual;
	GameObject _hand;
	GameObject _uiGloveInv;

	public static GameObject ArrowDown;
	public static GameObject ArrowDown2;



	
	Vector3 ArrowPos;

	void Start () {
		_moveTrigger = GameObject.FindWithTag("Stage1_TwisterEventTriger");
	
		_manager = GameObject.Find ("GameManager");
		ArrowDown2 = GameObject.Find ("ArrowDown2");
		ArrowDown = GameObject.Find ("ArrowDown"); //처음 시작전에 설정값 ㅡㅁㅡ

		_onule = GameObject.Find ("Onule");
		_uiGlove = GameObject.FindWithTag ("UI_Glove");
		
		_loading = GameObject.Find ("Loading");
		_manual = GameObject.Find ("UI_Manual");
		_hand = GameObject.Find ("Bip01 R Hand");

		_uiGloveInv = GameObject.Find ("UI_GloveInven");


		// Saved before any ArrowPos* call moves the arrow, so ArrowPosMove can put it back here.
		ArrowPos =  ArrowDown.transform.position;

		SaveAndLoad.Instance.LoadStage ();
		
		
		// Saves stage 1 only when no later stage is saved, so returning to this stage never lowers
		// progress.
		if (SaveAndLoad.Instance.getStage < 2) {

			SaveAndLoad.Instance.SaveStage (1);
		}
	

	
	}

	void ManualExit(){


		_manual.renderer.enabled = false;
		_manual.collider.enabled = false;


	}

	void ArrowPosDustGrave(){
		ArrowDown.transform.position = new Vector2(2.154317f, -0.312905f); //묘지 위치
		
	}
	
	
	void ArrowPosGloves(){
		
		ArrowDown.transform.position = new Vector2(2.575858f, -0.61735f);// 글로브 함 위치
		
	}


	void ArrowPosMove(){


		ArrowDown.transform.position = ArrowPos;

	}




	void CallTwisterArea1(){
		StartCoroutine (OnuleMoveTwisterArea ());
	}


	void CallTwisterArea2(){
		StartCoroutine (OnuleMoveTwisterArea2 ());
		ArrowDown2.renderer.enabled = false;
	}


	
	/// <summary>
	/// Walks into the twister for 4.5 s, makes the twister react and waits 1.7 s, then points the
	/// arrow at the grave. It turns off the move trigger so this walk can't repeat. control2 stays
	/// 1 here; TwisterAlphaChange sets it back to 0 after its fade.
	/// </summary>
	IEnumerator OnuleMoveTwisterArea(){
		
		StageManager.control2 = 1;
		ArrowDown2.renderer.enabled = false;
		

		animation.Play ("Stage1_OnuleTwisterEvent");
		_onule.animation.Play ("walk");
		audio.Play ();


		
		yield return new WaitForSeconds (4.5f);
		
		
		audio.Stop ();
		animation.Stop ();
		
		
		
		
		_onule.animation.CrossFade("make");

		



		StageManager.hit.transform.SendMessage ("CallAnimation", SendMessageOptions.DontRequireReceiver);

		SoundController.PlaySound (SoundController.Tornado);
		yield return new WaitForSeconds (1.7f);
		
		
		_onule.animation.CrossFade("idle_001");

		ArrowDown2.renderer.enabled = true;
		// A SendMessage on this object runs ArrowPosDustGrave in this same script.
		transform.SendMessage ("ArrowPosDustGrave", SendMessageOptions.DontRequireReceiver);

		transform.localScale = new Vector3(1,1,1);

		// Stays hidden until DustGraveScript turns it back on.
		transform.FindChild ("Onule_Shadow").renderer.enabled = false;
			

		OnuleController._stage1Stage = 2;

	

		_moveTrigger.collider.enabled = false;
		
		
		OnuleController.walkState = 0;



	}


	/// <summary>
	/// Plays both twister event animations back to back (4.5 s, then 4.0 s), then loads the next
	/// scene through NextScene.
	/// </summary>
	IEnumerator OnuleMoveTwisterArea2(){
		
		StageManager.control2 = 1;

		
		
		animation.Play ("Stage1_OnuleTwisterEvent");
		_onule.animation.Play ("walk");
		audio.Play ();
		
		
		
		yield return new WaitForSeconds (4.5f);
		animation.Play ("Stage1_OnuleTwisterEvent2");
		
		yield return new WaitForSeconds (4.0f);
		
		
		animation.Stop ();
		_onule.animation.CrossFade("idle_001");
		audio.Stop ();

		
		OnuleController.walkState = 0;

		transform.GetComponent<Stage1_Onule_Interect>().SendMessage ("NextScene", SendMessageOptions.DontRequireReceiver);
		StageManager.control2 = 0;






	}






	void CallNagative(){
		StartCoroutine (OnuleNagative());
	}

	/// <summary>
	/// Turns the character around and plays disagree for 1.6 s before handing control back, about
	/// 1.7 s in all.
	/// </summary>
	IEnumerator OnuleNagative(){
		StageManager.control2 = 1;
		

		transform.eulerAngles = new Vector3(0,180,0);
		_onule.animation.CrossFade("idle_001");
		yield return new WaitForSeconds(0.1f);
		
		_onule.animation.CrossFade("disagree");
		yield return new WaitForSeconds(1.6f);
		
		_onule.animation.CrossFade("idle_001");
		
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		OnuleController.walkState = 0;

		StageManager.control2 = 0;

			

	}
	


	void CallGloveGet(){
		StartCoroutine (OnuleStage1GloveGet());
	}
	
	/// <summary>
	/// Takes the glove over about 2.4 s (0.1 + 0.6 + 0.5 + 0.5 + 0.667). It hides the dropped
	/// glove, plays the pickup sound and the hand particle, and shows the inventory glove. It then
	/// re-enables the move trigger so the next walk can start, and saves item 11.
	/// </summary>
	IEnumerator OnuleStage1GloveGet(){


		StageManager.control2 = 1;

		ArrowDown2.transform.renderer.enabled = false;

		_onule.animation.CrossFade ("gather");
		yield return new WaitForSeconds(0.1f);
		
		

		yield return new WaitForSeconds(0.6f);
		_uiGlove.transform.renderer.enabled = false;
		_uiGlove.collider.enabled = false;



		_onule.animation.CrossFade ("get");
		yield return new WaitForSeconds (0.5f);


		SoundController.PlaySound (SoundController.PerfectItemGet);
		_manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);

		_manager.SendMessage ("CallGetItemPos", _uiGlove, SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds (0.5f);
		



		yield return new WaitForSeconds(0.667f);
		_uiGloveInv.renderer.enabled = true;


		
		_onule.animation.CrossFade("idle_001");

		_moveTrigger.transform.collider.enabled = true;
		ArrowDown2.renderer.enabled = true;

		ArrowPosMove ();

		OnuleController.playerControl = 0;
		StageManager.control = 0;
		OnuleController.walkState = 0;
		
		SaveAndLoad.Instance.SaveItem (11);

		StageManager.control2 = 0;


	}




	/// <summary>
	/// TwisterHitArea sends this at the end of its twister sequence.
	/// </summary>
	void SetOnulePos(){



		transform.position = new Vector3 (1.991764f, -3, 20f);

	}


	
	
	void NextScene(){
		
		StartCoroutine(FadeIn());
		
	}


	/// <summary>
	/// Shows the loading overlay, waits 1.4 s, frees memory and unused assets, then loads Stage2.
	/// </summary>
	IEnumerator FadeIn(){
		

		SoundController.PlaySound (SoundController.StageLoad);


		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;
		

		
		yield return new WaitForSeconds (1.4f);

		System.GC.Collect();
		Resources.UnloadUnusedAssets();


		Application.LoadLevel ("Stage2");	
		
		
		
		
	}


}
