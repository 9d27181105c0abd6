/*
 * Runs a scripted prologue scene. Start caches scene objects by name, picks the five grandmother
 * text objects for the saved language, and starts both the parents' fade-out and a looping sprite
 * animation. Each left click is raycast, and the hit object's name selects an action. Together
 * with textState and _grandMotherTalkState, these actions move the dialogue forward. TextEventOn
 * shows the dimmed text layer and the page matching textState; TextEventOff hides it and branches
 * on textState to show the manual, play the item sequence or play the agree sequence. Clicking
 * NextScene plays the exit animation, swaps the talk textures and loads Stage1.
 */
using UnityEngine;
using System.Collections;

public class PrologueController : MonoBehaviour {
	
	GameObject _grandMother, _grandMotherIdle;
	GameObject _textBG, _alphaBlack, _loading, _logoBlack, _talkGrandMother, _grandMotherTouch;
	GameObject _onuleBox, _onule;
	GameObject _arrowDown, _arrowDownBox, _nextScene;
	GameObject _father, _mother, Exclamation;
	GameObject SpotLight1, SpotLight2;
	GameObject _lightEffect, _lightEffect2;
	GameObject _manual1, _manual2;
	GameObject _grandMotherShadow;
	GameObject _crane, _craneShadow;
	GameObject _cradle, _cradleShadow;
	GameObject _hand, _manager, _blade, _option;
	GameObject[] _talkGrandMotherText;
	Ray ray;
	RaycastHit hit;
	Vector3 ScreenPos;
	/// <summary>
	/// Dialogue segment read by TextStage and TextEventOff: 0 is the opening talk, 1 the talk after
	/// the manual, 2 the last page. It only rises, in the talk cases of MouseClickDown.
	/// </summary>
	int textState;
	/// <summary>
	/// Which grandmother page the next talk click acts on: 0 and 1 belong to segment 0, 2 and 3 to
	/// segment 1, and 4 to segment 2.
	/// </summary>
	int _grandMotherTalkState;
	Material _talkMaterial;
	Material tempMaterial2;
	
	void Awake () {
		
		// Awake runs before Start, so the talk material already has the prologue texture when the
		// first page appears.
		_talkMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		_talkMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J1J5_Prologue") as Texture2D;
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		
	}
	
	void Start () {
		
		_grandMother = GameObject.Find ("GrandMother");
		_grandMotherIdle = GameObject.Find ("GrandMother_idle");
		_textBG = GameObject.Find ("UI_TextBG");
		_alphaBlack = GameObject.Find ("AlphaBlackBG70Per");
		_loading = GameObject.Find ("Loading");
		_logoBlack = GameObject.Find ("LogoBlack");
		_onuleBox = GameObject.Find ("OnuleBox");
		_onule = GameObject.Find ("Onule");
		_arrowDown = GameObject.Find ("ArrowDown");
		_arrowDownBox = GameObject.Find ("ArrowDownBox");
		_nextScene = GameObject.Find ("NextScene");
		SpotLight1 = GameObject.Find ("SpotLight");
		SpotLight2 = GameObject.Find ("SpotLight2");
		_lightEffect = GameObject.Find ("LightEffect");
		_lightEffect2 = GameObject.Find ("LightEffect2");
		_father = GameObject.Find ("Father");
		_mother = GameObject.Find ("Mother");
		_manual1 = GameObject.Find ("UI_Manual1");
		_manual2 = GameObject.Find ("UI_Manual2");
		_grandMotherShadow = GameObject.Find ("GrandMother_Shadow");
		_crane = GameObject.Find ("Crane");
		_craneShadow = GameObject.Find ("Crane_Shadow");
		_cradle = GameObject.Find ("Cradle");
		_cradleShadow = GameObject.Find ("Cradle_Shadow");
		_hand = GameObject.Find ("Bip01 R Hand");
		_manager = GameObject.Find ("StageManager");
		_blade = GameObject.Find ("UI_BladeBox");
		_option = GameObject.Find ("UI_OptionTabBox");
		Exclamation = GameObject.Find ("Exclamation mark");
		
		// The parents start fully opaque; HideParent later lowers their alpha to zero.
		_father.renderer.material.color = new Color(1,1,1,1);
		_mother.renderer.material.color = new Color(1,1,1,1);
		
		textState = 0;
		_grandMotherTalkState = 0;
		
		_talkGrandMotherText = new GameObject[5];
		
		// Language codes 0 to 3 pick the name prefix "E_", none, "J_" or "C_". Any other value
		// leaves every entry of the array null.
		switch(PlayerPrefs.GetInt("Language")) {
			case 0:
				for(int j = 0; j < 5; j++)
					_talkGrandMotherText[j] = GameObject.Find ("Talk_E_GrandMotherText"+(j+1));
			break;
			case 1:
				for(int j = 0; j < 5; j++)
					_talkGrandMotherText[j] = GameObject.Find ("Talk_GrandMotherText"+(j+1));
			break;
			case 2:
				for(int j = 0; j < 5; j++)
					_talkGrandMotherText[j] = GameObject.Find ("Talk_J_GrandMotherText"+(j+1));
			break;
			case 3:
				for(int j = 0; j < 5; j++)
					_talkGrandMotherText[j] = GameObject.Find ("Talk_C_GrandMotherText"+(j+1));
			break;
		}
			
		_talkGrandMother = GameObject.Find ("Talk_GrandMother");
		_grandMotherTouch = GameObject.Find ("Talk_GrandMotherTouch");
		
		_lightEffect.renderer.material = Resources.Load ("Materials/Particle01") as Material; 
		_lightEffect2.renderer.material = Resources.Load ("Materials/Particle01") as Material; 
		
		// Both coroutines run side by side. HideParent ends by opening the first dialogue with
		// textState 0.
		StartCoroutine (HideParent ());
		StartCoroutine (GrandMotherIdleAni ());
	}
	
	void Update () {
		
		if (Input.GetMouseButtonDown(0)) {
			MouseClickDown();
		}
	}
	
	void MouseClickDown() {
				
		// Only objects with an enabled collider can be hit, so toggling colliders elsewhere
		// decides which buttons are live at each step.
		ray = Camera.mainCamera.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, Mathf.Infinity))
		{
			ScreenPos = Camera.mainCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
			switch(hit.transform.name)
			{
				case "UI_TextBG":
					TextEventOff();
					break;
				// Hides the manual and cradle and shows the idle grandmother with her collider
				// enabled. Her next click then opens segment 1, which textState was set to when
				// segment 0 closed.
				case "UI_Manual1":
					_manual1.renderer.enabled = false;
					_manual1.collider.enabled = false;
					_cradle.renderer.enabled = false;
					_cradleShadow.renderer.enabled = false;
					Exclamation.renderer.enabled = true;
					
					_grandMotherIdle.renderer.enabled = true;
					_grandMotherIdle.collider.enabled = true;
					_grandMotherShadow.renderer.enabled = true;
					_crane.renderer.enabled = true;
					_craneShadow.renderer.enabled = true;
					
					_onuleBox.transform.position = new Vector3(_onuleBox.transform.position.x, _onuleBox.transform.position.y, -10f);
					break;
				case "GrandMother_idle":
					TextEventOn();
					break;
				case "NextScene":
					GoNextScene();
					_nextScene.collider.enabled = false;
					break;
				case "Talk_GrandMotherTouch":
					// Trace: page 0 leads to page 1. Closing page 1 shows the manual, then
					// clicking the idle grandmother shows page 2, which leads to page 3. Closing
					// page 3 starts OnuleGetAni, which ends on page 4, and closing page 4 starts
					// OnuleAgree.
					switch(_grandMotherTalkState)
					{
						case 0:
							_talkGrandMotherText[0].renderer.enabled = false;
							_talkGrandMotherText[1].renderer.enabled = true;
							_grandMotherTalkState = 1;
							break;
						case 1:
							_talkGrandMotherText[1].renderer.enabled = false;
							_talkGrandMother.renderer.enabled = false;
							_grandMotherTouch.collider.enabled = false;
							// TextEventOff reads textState before it is raised below, so here it
							// still takes the 0 branch and shows the manual.
							TextEventOff();
							_grandMotherTalkState = 2;
							textState = 1;
							break;
						case 2:
							_talkGrandMotherText[2].renderer.enabled = false;
							_talkGrandMotherText[3].renderer.enabled = true;
							_grandMotherTalkState = 3;
							break;
						case 3:
							_talkGrandMotherText[3].renderer.enabled = false;
							_grandMotherTouch.collider.enabled = false;
							_talkGrandMother.renderer.enabled = false;
							// textState is still 1 at this call, so TextEventOff starts
							// OnuleGetAni; textState is then raised to 2.
							TextEventOff();
							_grandMotherTalkState = 4;
							textState = 2;
							break;
						case 4:
							_talkGrandMotherText[4].renderer.enabled = false;
							_grandMotherTouch.collider.enabled = false;
							_talkGrandMother.renderer.enabled = false;
							// textState is 2 here, so TextEventOff starts OnuleAgree. Neither
							// counter changes in this case.
							TextEventOff();
							break;
					}
					break;
			}
		}
	}
	
	void GoNextScene () {
		StartCoroutine (GoNextAni ());
	}
	
	/// <summary>
	/// Swaps the idle sprite for the full grandmother animation and walks Onule out. Level loading
	/// starts 4 + 2.4 + 0.5 + 1.4 = 8.3 seconds after the click.
	/// </summary>
	IEnumerator GoNextAni () {
		
		_grandMotherIdle.renderer.enabled = false;
		_grandMother.renderer.enabled = true;
		StartCoroutine (GrandMotherAni ());
		
		_onuleBox.animation.Play("StagePrologue");
		_onule.animation.CrossFade("walk");
		
		yield return new WaitForSeconds (4f);
		
		_onule.animation.CrossFade("wave");
		
		yield return new WaitForSeconds (2.4f);
		
		_onule.animation.CrossFade("idle_001");
		
		yield return new WaitForSeconds (0.5f);
		
		_loading.renderer.enabled = true;
		_logoBlack.collider.enabled = true;
		
		SoundController.PlaySound(SoundController.StageLoad);
		
		// Talk Image Loading
		
		_talkMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		// Puts new textures on the loaded material assets before the level change, so the next
		// stage's talk images are already set.
		_talkMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J6J17_Stage3") as Texture2D;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C6C17_Stage3") as Texture2D;
		
		yield return new WaitForSeconds (1.4f);
		
		Application.LoadLevel("Stage1");
		
	}
	
	/// <summary>
	/// Starts 0.5 s after the last page closes. It plays "agree" for 1.1 s, then shows the arrow
	/// and enables the NextScene collider, the only place this file turns it on.
	/// </summary>
	IEnumerator OnuleAgree () {
		
		yield return new WaitForSeconds (0.5f);
		
		_onule.animation.CrossFade("agree");
		
		yield return new WaitForSeconds (1.1f);
		
		_onule.animation.CrossFade("idle_001");
		
		_arrowDown.renderer.enabled = true;
		_arrowDownBox.transform.position = new Vector3(0.268f, -0.06f, -10f);
		_nextScene.collider.enabled = true;
		
	}
	
	/// <summary>
	/// Plays the "get" animation and, 1 s in, asks StageManager for a particle at the hand bone and
	/// an item move to the blade box. DontRequireReceiver avoids an error if nothing handles either
	/// message.
	/// </summary>
	IEnumerator OnuleGetAni () {
		
		yield return new WaitForSeconds (0.5f);
		
		_onule.animation.CrossFade("get");
		
		yield return new WaitForSeconds (0.5f);
		
		SoundController.PlaySound(SoundController.PerfectItemGet);
		
		_manager.SendMessage("CallGetParticle", _hand.transform, SendMessageOptions.DontRequireReceiver);
		_manager.SendMessage("CallGetItemPos", _blade, SendMessageOptions.DontRequireReceiver);
		
		yield return new WaitForSeconds (1.1f);
		
		_onule.animation.CrossFade("idle_001");
		
		yield return new WaitForSeconds (0.5f);
		
		// Saves both items only after the animation has finished, then reopens the dialogue, which
		// now shows page 4 because textState is 2.
		SaveAndLoad.Instance.SaveItem(1);
		SaveAndLoad.Instance.SaveItem(6);
		
		TextEventOn ();
		
	}
	
	// Text Event Process
	
	void TextEventOn () {
		
		_alphaBlack.renderer.enabled = true;
		_alphaBlack.collider.enabled = true;
		_textBG.renderer.enabled = true;
		_textBG.collider.enabled = true;
		// Keeps the idle grandmother from reopening the dialogue while a page is on screen.
		_grandMotherIdle.collider.enabled = false;
		
		StartCoroutine (TextStage ());
		// Both this and TextEventOff can be reached by clicking the text background, so the branch
		// taken depends only on textState at the moment of the call.
		StageManager.control = 0;
		
	}
	
	void TextEventOff () {
		
		_alphaBlack.renderer.enabled = false;
		_alphaBlack.collider.enabled = false;
		_textBG.renderer.enabled = false;
		_textBG.collider.enabled = false;
		
		if (textState == 0) {
			
			_manual1.renderer.enabled = true;
			_manual1.collider.enabled = true;
			_manual2.renderer.enabled = false;
			_manual2.collider.enabled = false;
			_option.SendMessage("OptionShow", SendMessageOptions.DontRequireReceiver);
			
		} else if (textState == 1) {
			StartCoroutine (OnuleGetAni ());
		} else if (textState == 2) {
			StartCoroutine (OnuleAgree ());
		}
		
	}
	
	/// <summary>
	/// Runs once at scene start: 1 s delay, lights and particles on, 0.5 s delay, a fade, then 2 s
	/// before manual 2 appears and 2 s more before the first page opens.
	/// </summary>
	IEnumerator HideParent () {
		
		yield return new WaitForSeconds (1f);
		
		SpotLight1.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
		SpotLight2.SendMessage("CallAnimation", SendMessageOptions.DontRequireReceiver);
		_lightEffect.renderer.particleEmitter.emit = true;
		_lightEffect2.renderer.particleEmitter.emit = true;
		
		SoundController.PlaySound(SoundController.LightDown);
		
		yield return new WaitForSeconds (0.5f);
		
		// i goes from 10 down to 0, giving alpha 1.0, 0.9, ... 0.0 in 11 steps of 0.1 s, about 1.1
		// s in total.
		for(int i=10; i>-1; i--){
			
			_father.renderer.material.color = new Color(1,1,1,0.1f*i);
			_mother.renderer.material.color = new Color(1,1,1,0.1f*i);
			
			yield return new WaitForSeconds (0.1f);
		}
		
		_lightEffect.renderer.particleEmitter.emit = false;
		_lightEffect2.renderer.particleEmitter.emit = false;
		
		yield return new WaitForSeconds (2f);
		
		_manual2.renderer.enabled = true;
		_manual2.collider.enabled = true;
		
		yield return new WaitForSeconds (2f);
		
		TextEventOn ();
		
	}
	
	IEnumerator TextStage () {
		
		// A zero-second wait still resumes on a later frame, so the page appears after the frame
		// that called TextEventOn.
		yield return new WaitForSeconds (0);
		
		if (textState == 0) {
			_talkGrandMother.renderer.enabled = true;
			_grandMotherTouch.collider.enabled = true;
			_talkGrandMotherText[0].renderer.enabled = true;
		} else if (textState == 1) {
			Exclamation.renderer.enabled = false;
			_talkGrandMother.renderer.enabled = true;
			_talkGrandMotherText[2].renderer.enabled = true;
			_grandMotherTouch.collider.enabled = true;
		} else if (textState == 2){
			_talkGrandMother.renderer.enabled = true;
			_talkGrandMotherText[4].renderer.enabled = true;
			_grandMotherTouch.collider.enabled = true;
		}
	}
	
	/// <summary>
	/// Ping-pongs a four-frame horizontal strip with u offsets 0, 0.25, 0.5 and 0.75, each shown
	/// for 0.2 s. Each of the pair starts the other and then ends, so only one runs at a time, and
	/// the end frames are shown twice.
	/// </summary>
	IEnumerator GrandMotherIdleAni () {
		int i = 0;
		while (i < 4) {
			_grandMotherIdle.renderer.material.mainTextureOffset = new Vector2(0.25F * i, 0);
			yield return new WaitForSeconds (0.2f);
			i++;
		}
		
		StartCoroutine (GrandMotherIdleAni2 ());
	}

	IEnumerator GrandMotherIdleAni2 () {
		int i = 3;
		while (i > -1) {
			_grandMotherIdle.renderer.material.mainTextureOffset = new Vector2(0.25F * i, 0);
			yield return new WaitForSeconds (0.2f);
			i--;
		}
		StartCoroutine (GrandMotherIdleAni ());
	}
	
	
	/// <summary>
	/// Plays a 4 by 3 sheet row by row, with v offsets 0, -1/3 and -2/3. That is 12 frames at 0.2
	/// s, or 2.4 s, before handing over to the loop below.
	/// </summary>
	IEnumerator GrandMotherAni () {
		int i = 0;
		
		while (i < 3) {
			int j = 0;
			while (j < 4) {
				_grandMother.renderer.material.mainTextureOffset = new Vector2(0.25F * j, -(1F/3F) * i);
				yield return new WaitForSeconds (0.2f);
				j++;
			}
			i++;
		}
		
		StartCoroutine (GrandMotherAni2 ());
	}
	
	/// <summary>
	/// Loops forever on the bottom row with u offsets 0.5, 0.25, 0, 0.25, 0.5 and 0.75, a 1.2 s
	/// cycle that restarts itself.
	/// </summary>
	IEnumerator GrandMotherAni2 () {
		
		_grandMother.renderer.material.mainTextureOffset = new Vector2(0.5f, -(2F/3F));
		yield return new WaitForSeconds (0.2f);
		_grandMother.renderer.material.mainTextureOffset = new Vector2(0.25f, -(2F/3F));
		yield return new WaitForSeconds (0.2f);
		_grandMother.renderer.material.mainTextureOffset = new Vector2(0f, -(2F/3F));
		yield return new WaitForSeconds (0.2f);
		_grandMother.renderer.material.mainTextureOffset = new Vector2(0.25f, -(2F/3F));
		yield return new WaitForSeconds (0.2f);
		_grandMother.renderer.material.mainTextureOffset = new Vector2(0.5f, -(2F/3F));
		yield return new WaitForSeconds (0.2f);
		_grandMother.renderer.material.mainTextureOffset = new Vector2(0.75f, -(2F/3F));
		yield return new WaitForSeconds (0.2f);
		
		StartCoroutine (GrandMotherAni2 ());
	}
}
