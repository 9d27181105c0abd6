/*
 * Runs the stage 7 dialogue panels. Awake points the shared Japanese and Chinese talk materials at
 * their stage 7 images. Start finds the speaker panels, their touch colliders and the per-language
 * text objects by name. TalkStart1 and TalkStart2 open the first or second dialogue. While
 * _talking is set, Update advances on each click by which touch collider StageManager.hit names.
 * At the end of each dialogue it sends TextEventOff to OnuleBox and clears _talking.
 */
using UnityEngine;

public class Stage7TalkControl : MonoBehaviour {
	
	GameObject _talkDragon, _talkDragonTouch, _talkOnule, _talkOnuleTouch, _onuleBox;
	GameObject[] _dragonText, _onuleText;

	public static bool _talking;
	/// <summary>
	/// Neither counter is reset between dialogues, so the second dialogue starts where the first
	/// one left them (DragonTalkState 2, OnuleTalkState 1).
	/// </summary>
	int DragonTalkState, OnuleTalkState;

	Material tempMaterial, tempMaterial2;

	void Awake() {

		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture 
		= Resources.Load("Texture/Talkimg/Japan/J26J32_Stage7") as Texture2D;

		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture 
		= Resources.Load("Texture/Talkimg/China/C26C32_Stage7") as Texture2D;
	}

	// Use this for initialization
	void Start () {
		_talkDragon = GameObject.Find("Talk_Dragon");
		_talkDragonTouch = GameObject.Find("Talk_DragonTouch");
		_talkOnule = GameObject.Find("Talk_Onule");
		_talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");

		_dragonText = new GameObject[5];
		_onuleText = new GameObject[2];

		_onuleBox = GameObject.Find("OnuleBox");

		// Values 0 to 3 choose the name prefix E_, none, J_ or C_. Any other value leaves every
		// text entry null.
		switch ( PlayerPrefs.GetInt("Language") ) {

		case 0 :
			for ( int i = 0 ; i < 5 ; i++ ) {
				_dragonText[i] = GameObject.Find("Talk_E_DragonText"+(i+1));
			}
			_onuleText[0] = GameObject.Find("Talk_E_OnuleText1");
			_onuleText[1] = GameObject.Find("Talk_E_OnuleText2");
			break;

		case 1 :
			for ( int i = 0 ; i < 5 ; i++ ) {
				_dragonText[i] = GameObject.Find("Talk_DragonText"+(i+1));
			}
			_onuleText[0] = GameObject.Find("Talk_OnuleText1");
			_onuleText[1] = GameObject.Find("Talk_OnuleText2");
			break;
		case 2 :
			for ( int i = 0 ; i < 5 ; i++ ) {
				_dragonText[i] = GameObject.Find("Talk_J_DragonText"+(i+1));
			}
			_onuleText[0] = GameObject.Find("Talk_J_OnuleText1");
			_onuleText[1] = GameObject.Find("Talk_J_OnuleText2");
			break;
		case 3 :
			for ( int i = 0 ; i < 5 ; i++ ) {
				_dragonText[i] = GameObject.Find("Talk_C_DragonText"+(i+1));
			}
			_onuleText[0] = GameObject.Find("Talk_C_OnuleText1");
			_onuleText[1] = GameObject.Find("Talk_C_OnuleText2");
			break;
		}

		DragonTalkState = 0;
		OnuleTalkState = 0;
		_talking = false;

	}

	void Update () {

		if ( _talking && Input.GetMouseButtonDown(0) ) {

			if ( StageManager.hit.transform.name == "Talk_OnuleTouch" ) {
			
				switch ( OnuleTalkState ) {
				case 0 :
					_talkOnule.renderer.enabled = false;
					_talkOnuleTouch.collider.enabled = false;
					_onuleText[0].renderer.enabled = false;
					_talkDragon.renderer.enabled = true;
					_talkDragonTouch.collider.enabled = true;
					_dragonText[0].renderer.enabled = true;
					OnuleTalkState = 1;
					break;
				case 1 :
					_talkOnule.renderer.enabled = false;
					_talkOnuleTouch.collider.enabled = false;
					_onuleText[1].renderer.enabled = false;
					_talkDragon.renderer.enabled = true;
					_talkDragonTouch.collider.enabled = true;
					_dragonText[3].renderer.enabled = true;
					break;
				}

			}

			else if ( StageManager.hit.transform.name == "Talk_DragonTouch" ) {
				switch ( DragonTalkState ) {
				case 0 :
					_dragonText[0].renderer.enabled = false;
					_dragonText[1].renderer.enabled = true;
					DragonTalkState = 1;
					break;
				case 1 :
					_talkDragon.renderer.enabled = false;
					_talkDragonTouch.collider.enabled = false;
					_dragonText[1].renderer.enabled = false;
					_onuleBox.SendMessage("TextEventOff",
					                      SendMessageOptions.DontRequireReceiver);
					DragonTalkState = 2;
					_talking = false;
					break;
				case 2 :
					_talkDragon.renderer.enabled = false;
					_talkDragonTouch.collider.enabled = false;
					_dragonText[2].renderer.enabled = false;
					_talkOnule.renderer.enabled = true;
					_talkOnuleTouch.collider.enabled = true;
					_onuleText[1].renderer.enabled = true;
					DragonTalkState = 3;
					break;
				case 3 :
					// The dragon portrait switches to a second expression for the final line.
					_talkDragon.renderer.material.mainTexture
					= Resources.Load("Texture/UI/Talk/emugi_03")
							as Texture2D;
					_dragonText[3].renderer.enabled = false;
					_dragonText[4].renderer.enabled = true;
					DragonTalkState = 4;
					break;
				case 4 :
					_talkDragon.renderer.enabled = false;
					_talkDragonTouch.collider.enabled = false;
					_dragonText[4].renderer.enabled = false;
					_onuleBox.SendMessage("TextEventOff",
					                      SendMessageOptions.DontRequireReceiver);
					_talking = false;
					break;
				}
			}

		}
	}

	void TalkStart1() {

		_talkOnule.renderer.enabled = true;
		_talkOnuleTouch.collider.enabled = true;
		_onuleText[0].renderer.enabled = true;
	}

	void TalkStart2() {

		_talkDragon.renderer.enabled = true;
		_talkDragonTouch.collider.enabled = true;
		_dragonText[2].renderer.enabled = true;
		// The second dialogue opens with a different dragon portrait from the first.
		_talkDragon.renderer.material.mainTexture
		= Resources.Load("Texture/UI/Talk/emugi_02")
					as Texture2D;

	}



}
