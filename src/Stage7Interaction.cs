/*
 * Runs the stage 7 events: the two dialogues, the climb, throwing a stone at a bandit, picking up
 * the saddle and loading the next stage. Start finds the scene objects by name, resets the static
 * flags and records stage progress. Its methods are reached by message name: the talk controller
 * sends TextEventOff and the stone sends CallHitAni. StageManager.control, StageManager.control2
 * and OnuleController.playerControl are shared flags that these steps set and clear. textState
 * chooses which dialogue TextEventOn opens, and StageManager.hit's object name chooses the bandit
 * target.
 */
using UnityEngine;
using System.Collections;

public class Stage7Interaction : MonoBehaviour {

	public GameObject Onule, Bandit_Hammer, Bandit_Hunter, Bandit_Shovel,
	Stone, StoneBox, StoneHit, Horse;

	GameObject _hand, climbArea, onuleShadow, _uiSaddle, _uiSaddleInv,
	_loading, _inv, _hint, _textBG, alphaBlack, _manager, _moveArea,
	_moveArea2, _dragon, _arrowDown;

	/// <summary>
	/// Statics keep their values across scene loads, so Start resets them each time the stage
	/// opens.
	/// </summary>
	public static bool _climb, _dragonSave;
	/// <summary>
	/// 0 = stone not held, 1 = stone follows the hand each frame in Update, 2 = released to its own
	/// movement clip.
	/// </summary>
	int _throwChase;

	// climbState == 0 : up climb / 1 : up climbing / 2 : down climb
	public static int climbState;

	/// <summary>
	/// Set by CallThrowAni for the three bandit names. Any other name keeps the previous values.
	/// </summary>
	Vector2 stoneHitPos, hitEffect;

	/// <summary>
	/// 0 opens the first dialogue and 1 the second. TextEventOff moves it from 0 to 1.
	/// </summary>
	public static int textState;

	Material tempMaterial, tempMaterial2;

	public static GameObject Exclamation;

	// Use this for initialization
	void Start () {
		_climb = false;
		_hand = GameObject.Find("Bip01 L Finger2");
		climbArea = GameObject.Find("ClimbArea");
		onuleShadow = GameObject.Find("Onule_Shadow");
		_uiSaddle = GameObject.Find("UI_Saddle");
		_uiSaddleInv = GameObject.Find("UI_SaddleInv");
		_loading = GameObject.Find("Loading");
		_textBG = GameObject.Find("UI_TextBG");
		alphaBlack = GameObject.Find("AlphaBlackBG70Per");
		_manager = GameObject.Find("StageManager");
		_moveArea = GameObject.Find("MoveArea");
		_moveArea2 = GameObject.Find("MoveArea2");
		_dragon = GameObject.Find("Dragon");
		_arrowDown = GameObject.Find("ArrowDown");
		_hint = GameObject.Find("UI_HintBox");
		_inv = GameObject.Find("Bag");
		Exclamation = GameObject.Find("Exclamation mark");
		_dragonSave = false;
		_throwChase = 0;
		climbState = 0;
		textState = 0;
		// Progress is saved as 7 only if the stored stage is below 8. A stored 5 becomes 7, while
		// a stored 9 is left as it is.
		SaveAndLoad.Instance.LoadStage();
		if ( SaveAndLoad.Instance.getStage < 8 ) {
			SaveAndLoad.Instance.SaveStage(7);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The stone is pinned 0.1 left of and 0.15 above the hand bone, so it follows the throw
		// motion until ThrowAni sets the state to 2.
		if ( _throwChase == 1 ) {
			Stone.transform.position = new Vector3(_hand.transform.position.x-0.1f,
			                                       _hand.transform.position.y+0.15f,
			                                       _hand.transform.position.z);
		}
	}

	void TextEventOn() {

		// The dimmed background and text box get colliders, so clicks land on them rather than on
		// the scene.
		alphaBlack.renderer.enabled = true;
		alphaBlack.collider.enabled = true;
		_textBG.renderer.enabled = true;
		_textBG.collider.enabled = true;

		if ( textState == 0 ) {
			_manager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);
			Stage7TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
		}

		else if ( textState == 1 ) {
			_manager.SendMessage("TalkStart2", SendMessageOptions.DontRequireReceiver);
			Stage7TalkControl._talking = true;
			Exclamation.renderer.enabled = false;
		}

		StageManager.control = 0;
	}

	void TextEventOff() {

		alphaBlack.renderer.enabled = false;
		alphaBlack.collider.enabled = false;
		_textBG.renderer.enabled = false;
		_textBG.collider.enabled = false;

		// At the end of the first dialogue the climb area becomes usable, the dragon stops taking
		// clicks, and textState moves to 1, so the next TextEventOn opens the second dialogue.
		if ( textState == 0 ) {
			OnuleController.playerControl = 1;
			StageManager.control = 2;
			climbArea.collider.enabled = true;
			textState = 1;
			_dragon.collider.enabled = false;
			OnuleAgree();
		}

		else if ( textState == 1 ) {
			// At the end of the second dialogue the saddle's inventory icon becomes clickable.
			_dragonSave = true;
			_uiSaddleInv.collider.enabled = true;
		}

	}
	
	void OnuleAgree() {
		StartCoroutine(OnuleAgreeAni());
	}

	IEnumerator OnuleAgreeAni() {
		
		// control2 stays at 1 for the 1 s agree clip and goes back to 0 once idle resumes.
		StageManager.control2 = 1;
		transform.eulerAngles = new Vector3(0f, 270f, 0f);
		Onule.animation.CrossFade("agree");
		yield return new WaitForSeconds(1f);
		Onule.animation.CrossFade("idle_001");
		OnuleController.playerControl = 0;
		StageManager.control = 0;
		_arrowDown.renderer.enabled = true;
		StageManager.control2 = 0;
	}

	void CallClimbAni() {
		StageManager.control2 = 1;
		climbArea.collider.enabled = false;
		onuleShadow.renderer.enabled = false;
		Onule.animation.CrossFade("climb");
		StartCoroutine(ClimbAni());
		_arrowDown.renderer.enabled = false;
	}

	IEnumerator ClimbAni() {
		// IdleAni stops this clip by name.
		transform.animation.Play("ClimbAni");
		yield return new WaitForSeconds(3f);
		
	}

	void CallClimbAni2() {
		StageManager.control2 = 1;
		climbArea.collider.enabled = false;
		StartCoroutine(ClimbAni2());
		_arrowDown.renderer.enabled = false;
	}

	IEnumerator ClimbAni2() {
		transform.animation.Play("ClimbAni2");
		// ClimbAni2's clip runs 4 s. Only after that is climbState set to 2 (down climb) and the
		// shadow shown again.
		yield return new WaitForSeconds(4f);
		climbState = 2;
		StageManager.control = 0;
		OnuleController.playerControl = 0;
		onuleShadow.renderer.enabled = true;
	}

	void CallClimbDownAni() {
		Onule.animation.CrossFade("godown");
	}

	void WalkAni() {
		Onule.animation.CrossFade("walk");
	}

	/// <summary>
	/// IdleAni turns off the move areas and the dragon's collider. IdleAni2 turns them back on and
	/// enables the saddle pickup. Both set _climb.
	/// </summary>
	void IdleAni() {
		Onule.animation.CrossFade("idle_001");
		StageManager.control = 0;
		_climb = true;
		transform.animation.Stop("ClimbAni");
		_moveArea.collider.enabled = false;
		_moveArea2.collider.enabled = false;
		_dragon.collider.enabled = false;
		climbArea.collider.enabled = false;
		StageManager.control2 = 0;
	}

	void IdleAni2() {
		Onule.animation.CrossFade("idle_001");
		StageManager.control = 0;
		_climb = true;
		_moveArea.collider.enabled = true;
		_moveArea2.collider.enabled = true;
		_dragon.collider.enabled = true;
		climbArea.collider.enabled = false;
		_uiSaddle.collider.enabled = true;
		StageManager.control2 = 0;
	}

	void CallThrowAni() {
		// Picks the stone's target and the hit-effect spot from the clicked bandit's object name.
		switch ( StageManager.hit.transform.name ) {
		case "Bandit_Hunter_LOL" :
			stoneHitPos = new Vector2(2.093594f, -0.43398f);
			hitEffect = new Vector2(1.905893f, -0.29263f);
			break;
		case "Bandit_Hammer_Smile" :
			stoneHitPos = new Vector2(1.127871f, -0.35969f);
			hitEffect = new Vector2(0.923109f, -0.20488f);
			break;
		case "Bandit_Shovel_Smile" :
			stoneHitPos = new Vector2(0.695012f, -0.4066f);
			hitEffect = new Vector2(0.519466f, -0.25753f);
			break;
		}

		StartCoroutine(ThrowAni());
	}

	/// <summary>
	/// The stone stays in hand for 1.3 s. It is then released to the target's movement clip, and
	/// after 0.8 s more Onule returns to idle, 2.1 s in all.
	/// </summary>
	IEnumerator ThrowAni() {
		
		StageManager.control = 2;
		_throwChase = 1;
		transform.eulerAngles = new Vector3(0f, 270f, 0f);
		Stone.renderer.enabled = true;
		Onule.animation.CrossFade("throw");
		yield return new WaitForSeconds(1.3f);
		_throwChase = 2;

		switch ( StageManager.hit.transform.name ) {
		case "Bandit_Hunter_LOL" :
			Stone.animation.Play("StoneMove1");
			break;
		case "Bandit_Hammer_Smile" :
			Stone.animation.Play("StoneMove2");
			break;
		case "Bandit_Shovel_Smile" :
			Stone.animation.Play("StoneMove3");
			break;
		}

		yield return new WaitForSeconds(0.8f);
		Onule.animation.CrossFade("idle_001");
		StageManager.control = 0;
	}

	void CallHitAni() {
		// Sent by the stone. It ends the hand-following, plays the hit effect and messages the
		// bandit that matches the clicked name.
		_throwChase = 0;
		StartCoroutine(StoneHitEffectAni());
		switch ( StageManager.hit.transform.name ) {
		case "Bandit_Hunter_LOL" :
			Bandit_Hunter.SendMessage("CallBanditHunterHit",
			                          SendMessageOptions.DontRequireReceiver);
			break;
		case "Bandit_Hammer_Smile" :
			Bandit_Hammer.SendMessage("CallBanditHammerHit",
			                          SendMessageOptions.DontRequireReceiver);
			break;
		case "Bandit_Shovel_Smile" :
			Bandit_Shovel.SendMessage("CallBanditShovelHit",
			                          SendMessageOptions.DontRequireReceiver);
			break;
		}
	}

	void CallGetAnim() {
		StartCoroutine(PlayGetAnimation());
	}

	IEnumerator PlayGetAnimation() {
		
		StageManager.control2 = 1;
		SoundController.PlaySound(SoundController.ItemGet);
		Onule.animation.CrossFade("gather");
		yield return new WaitForSeconds(0.7f);
		Onule.animation.CrossFade("idle_001");

		// Only the saddle pickup changes items here: its scene object is hidden, its inventory
		// icon is shown and item 18 is saved.
		if ( StageManager.hit.transform.name == "UI_Saddle" ) {
			_uiSaddle.renderer.enabled = false;
			_uiSaddle.collider.enabled = false;
			_uiSaddleInv.renderer.enabled = true;
			SaveAndLoad.Instance.SaveItem(18);
		}

		OnuleController.playerControl = 0;
		StageManager.control = 0;
		StageManager.control2 = 0;
	}

	void MoveStone() {
		// The position converts to Vector2, so the distance ignores z. Each call steps toward the
		// target at 3 units per second of smoothed frame time and keeps z at -11. Once the stone
		// is within 0.1, the hit runs as in CallHitAni.
		if ( Vector2.Distance(stoneHitPos, Stone.transform.position) > 0.1f ) {
			Stone.transform.position = Vector2.MoveTowards(Stone.transform.position, stoneHitPos,
			                                                Time.smoothDeltaTime*3f);
			Stone.transform.position = new Vector3(Stone.transform.position.x,
			                                       Stone.transform.position.y,
			                                       -11f);
		}

		else if ( Vector2.Distance(stoneHitPos, Stone.transform.position) < 0.1f ) {
			_throwChase = 0;
			StartCoroutine(StoneHitEffectAni());
			switch ( StageManager.hit.transform.name ) {
			case "Bandit_Hunter_LOL" :
				Bandit_Hunter.SendMessage("CallBanditHunterHit",
				                          SendMessageOptions.DontRequireReceiver);
				break;
			case "Bandit_Hammer_Smile" :
				Bandit_Hammer.SendMessage("CallBanditHammerHit",
				                          SendMessageOptions.DontRequireReceiver);
				break;
			case "Bandit_Shovel_Smile" :
				Bandit_Shovel.SendMessage("CallBanditShovelHit",
				                          SendMessageOptions.DontRequireReceiver);
				break;
			}
		}
	}

	IEnumerator StoneHitEffectAni() {
		SoundController.PlaySound(SoundController.StoneHit);
		// The effect keeps its own z and takes x and y from hitEffect. Three cells at x = 0, 1/3
		// and 2/3 play over 0.6 s, then the stone is moved to (0,0,10).
		StoneHit.transform.position = new Vector3(hitEffect.x, hitEffect.y, StoneHit.transform.position.z);
		StoneHit.renderer.enabled = true;
		for ( int i = 0 ; i < 3 ; i++ ) {
			StoneHit.renderer.material.mainTextureOffset = new Vector2(0.3333333f*i, 0f);
			yield return new WaitForSeconds(0.2f);
		}
		StageManager.control = 0;
		StoneHit.renderer.enabled = false;
		Stone.transform.position = new Vector3(0f, 0f, 10f);

	}

	void LoadNextScene() {
	
		StartCoroutine(NextScene());

	}

	IEnumerator NextScene() {
		
		Onule.animation.CrossFade("idle_001");

		yield return new WaitForSeconds(2f);

		SoundController.PlaySound(SoundController.StageLoad);
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;

		// Before the level loads, the Japanese and Chinese talk materials are pointed at their
		// Stage8 images.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture 
		= Resources.Load("Texture/Talkimg/Japan/J33J35_Stage8") as Texture2D;

		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture 
		= Resources.Load("Texture/Talkimg/China/C33C35_Stage8") as Texture2D;

		yield return new WaitForSeconds(1.4f);

		// The loading screen has been up for 1.4 s by now, and 3.4 s have passed since the call.
		Application.LoadLevel("Stage8");

	}
}
