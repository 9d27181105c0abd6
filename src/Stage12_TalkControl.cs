/*
 * Runs the guard's talk bubble for stage 12. Start picks the guard text objects for the language
 * stored in PlayerPrefs. TalkStart1, which nothing in this class calls, reveals the text at
 * GuardTalkState together with the bubble and its touch collider. Update then advances or closes
 * the bubble on each release over Talk_GuardTouch while the static _talking is true, and sends
 * TextEventOff to OnuleBox on close. GuardTalkState is kept between talks, so a later TalkStart1
 * opens the next text, not the first.
 */
using UnityEngine;
using System.Collections;

public class Stage12_TalkControl : MonoBehaviour {

	/// <summary>
	/// Filled in Start: three entries for Language 0 and 2, two for 1 and 3; any other value leaves
	/// it null.
	/// </summary>
	GameObject[] _guardText;
	GameObject _talkGuard;
	GameObject _talkGuardTouch;
	GameObject _onuleBox;
	/// <summary>
	/// Static and shared; Update ignores input while it is false, and this class only clears it, in
	/// Start.
	/// </summary>
	public static bool _talking;

	/// <summary>
	/// Index into _guardText of the text the next ShowText call reveals; it only ever increases.
	/// </summary>
	int GuardTalkState;

	Material tempMaterial;
	Material tempMaterial2;


	void Awake () {
		
		// Sets the texture on the material assets returned by Resources.Load, so every renderer
		// sharing Talk_Japan or Talk_China shows the stage 12 image from here on.
		tempMaterial = Resources.Load ("Texture/Talkimg/Japan/Talk_Japan")	as Material;
		tempMaterial.mainTexture = Resources.Load ("Texture/Talkimg/Japan/J62J63_Stage12") as Texture2D;	

		tempMaterial2 = Resources.Load ("Texture/Talkimg/China/Talk_China")	as Material;
		tempMaterial2.mainTexture = Resources.Load ("Texture/Talkimg/China/C64C65_Stage12") as Texture2D;	

	}
	
	
	void Start () {
		_talkGuard = GameObject.Find ("Talk_Guard");
		_talkGuardTouch = GameObject.Find ("Talk_GuardTouch");
		_onuleBox = GameObject.Find ("OnuleBox");

		_talking = false;

		// Language 0 and 2 use three numbered objects, for example Talk_E_GuardText1 to 3; 1 and 3
		// use two.
		switch (PlayerPrefs.GetInt ("Language")) {
		case 0:
			_guardText = new GameObject[3];
			for (int i = 0; i < 3; i++) {
				_guardText [i] = GameObject.Find ("Talk_E_GuardText" + (i + 1));
			}	
			break;
		case 1:
			_guardText = new GameObject[2];
			for (int i = 0; i < 2; i++) {
				_guardText [i] = GameObject.Find ("Talk_GuardText" + (i + 1));
			}	
			break;
		case 2:
			_guardText = new GameObject[3];
			for (int i = 0; i < 3; i++) {
				_guardText [i] = GameObject.Find ("Talk_J_GuardText" + (i + 1));
			}	
			break;
		case 3:
			_guardText = new GameObject[2];
			for (int i = 0; i < 2; i++) {
				_guardText [i] = GameObject.Find ("Talk_C_GuardText" + (i + 1));
			}	
			break;
		}


		GuardTalkState = 0;
	}
	
	void TalkStart1(){
		StartCoroutine (ShowText ());
	}
	
	IEnumerator ShowText(){
		// A zero wait still suspends the coroutine, so the bubble appears on a later frame, not
		// inside the caller.
		yield return new WaitForSeconds (0.0f);
		_guardText [GuardTalkState].renderer.enabled = true;
		_talkGuard.renderer.enabled = true;
		_talkGuardTouch.collider.enabled = true;
	}
	
	void Update () {
		
		if (_talking) {
			if (Input.GetMouseButtonUp (0)) {
				// Reads the hit stored by StageManager instead of raycasting here; a hit with any
				// other name is ignored.
				switch (StageManager.hit.transform.name) {
				case "Talk_GuardTouch":	
					// Three-text languages: the first tap swaps text 1 for text 2, and the second
					// closes the bubble and sets state 2. The next TalkStart1 then shows text 3,
					// and a tap closes it without changing state.
					if (PlayerPrefs.GetInt ("Language") == 0) {
						switch (GuardTalkState) {
						case 0:
							_guardText [0].renderer.enabled = false;
							_guardText [1].renderer.enabled = true;
							GuardTalkState = 1;
							break;
						case 1:
							_guardText [1].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							// DontRequireReceiver keeps the send silent if OnuleBox has no
							// TextEventOff method.
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							GuardTalkState = 2;
							break;
						case 2:
							_guardText [2].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							break;
						}
					} else if (PlayerPrefs.GetInt ("Language") == 1) {
						switch (GuardTalkState) {
						case 0:		
							_guardText [0].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							GuardTalkState = 1;
							break;
						case 1:
							_guardText [1].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							break;
						}
					} else if (PlayerPrefs.GetInt ("Language") == 2) {
						switch (GuardTalkState) {
						case 0:
							_guardText [0].renderer.enabled = false;
							_guardText [1].renderer.enabled = true;
							GuardTalkState = 1;
							break;
						case 1:
							_guardText [1].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							GuardTalkState = 2;
							break;
						case 2:
							_guardText [2].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							break;
						}
					} else if (PlayerPrefs.GetInt ("Language") == 3) {
						switch (GuardTalkState) {
						case 0:		
							_guardText [0].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							GuardTalkState = 1;
							break;
						case 1:
							_guardText [1].renderer.enabled = false;
							_talkGuard.renderer.enabled = false;
							_talkGuardTouch.collider.enabled = false;
							_onuleBox.SendMessage ("TextEventOff", SendMessageOptions.DontRequireReceiver);
							break;
						}
					}
					break;
				}
			}
		}
	}
}
