/*
 * Drives one scene: it loops several sprite-sheet animations, runs a two-step dialogue flow, and
 * moves on to the "Stage12-1" level. Start caches scene objects by name, resets the shared
 * textState to 0 and records save progress. TextEventOn and TextEventOff show and hide the dim
 * overlay and text box, and textState picks the follow-up. In state 0 closing the dialogue starts
 * the word game through OnuleAgree; in state 1 it exposes the way to the next scene. GoNextScene
 * plays the exit walk, shows the loading screen, swaps the talk textures and then loads the level.
 */
using UnityEngine;
using System.Collections;

public class Stage12Interaction : MonoBehaviour {
	public GameObject Sun;
	public GameObject SnowMan;
	public GameObject LeafParticle;
	public GameObject SnowParticle;
	
	private GameObject _butterFly;
	private GameObject _snowing;
	private GameObject _textBG;
	private GameObject _onule;
	private GameObject _guard;
	private GameObject _arrowDown;
	private GameObject _nextScene;
	private GameObject _onuleBox;
	private GameObject _manager;
	private GameObject alphaBlack;
	private GameObject _loading;
	
	/// <summary>
	/// Shared dialogue step read by TextEventOn and TextEventOff; Start resets it to 0, and only
	/// the values 0 and 1 have branches.
	/// </summary>
	public static int textState;
	
	private Material tempMaterial;
	private Material tempMaterial2;
	/// <summary>
	/// Static so other scripts can reach the marker; it is found by name in Start and hidden
	/// whenever a talk begins.
	/// </summary>
	public static GameObject Exclamation;

	// Use this for initialization
	void Start () {
		// These two loops use inspector fields and can start at once, but ButterFlyAni and
		// SnowingAni must wait until their objects have been found below.
		StartCoroutine(SnowManAni());
		StartCoroutine(SunAni());
		LeafParticle.renderer.material.mainTexture = Resources.Load("Texture/2") as Texture2D;
		SnowParticle.renderer.material.mainTexture = Resources.Load("Texture/Stage12/snow_01") as Texture2D;
		
		_butterFly = GameObject.Find("ButterFly");
		_snowing = GameObject.Find("Snowing");
		_textBG = GameObject.Find("UI_TextBG");
		_onule = GameObject.Find("Onule");
		_onuleBox = GameObject.Find("OnuleBox");
		_guard = GameObject.Find("Guard");
		_arrowDown = GameObject.Find("ArrowDown");
		_nextScene = GameObject.Find("NextScene");
		_manager = GameObject.Find("StageManager");
		alphaBlack = GameObject.Find("AlphaBlackBG70Per");
		_loading = GameObject.Find("Loading");
		textState = 0;
		StartCoroutine(ButterFlyAni());
		StartCoroutine(SnowingAni());
		Exclamation = GameObject.Find("Exclamation mark");
		SaveAndLoad.Instance.LoadStage();
		// Progress only moves forward: a saved stage of 10 is raised to 14, while 15 or more is
		// left alone.
		if(SaveAndLoad.Instance.getStage < 15)
			SaveAndLoad.Instance.SaveStage(14);
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Any other textState still shows the overlay and clears control, but starts no talk.
	/// </summary>
	void TextEventOn() {
		alphaBlack.renderer.enabled = true;
		alphaBlack.collider.enabled = true;
		_textBG.renderer.enabled = true;
		_textBG.collider.enabled = true;
		// Both states start the same talk and hide the marker.
		if(textState == 0) {
			Stage12_TalkControl._talking = true;
			_manager.SendMessage("TalkStart1",SendMessageOptions.RequireReceiver);
			Exclamation.renderer.enabled = false;
		}
		else if(textState == 1) {
			Stage12_TalkControl._talking = true;
			_manager.SendMessage("TalkStart1",SendMessageOptions.RequireReceiver);
			Exclamation.renderer.enabled = false;
		}
		// Zeroes the StageManager's control value while the dialogue is open.
		StageManager.control = 0;
	}

	/// <summary>
	/// Closing the dialogue hides the overlay, then state 0 leads into the word game and state 1
	/// opens the exit arrow and trigger.
	/// </summary>
	void TextEventOff() {
		alphaBlack.renderer.enabled = false;
		alphaBlack.collider.enabled = false;
		_textBG.renderer.enabled = false;
		_textBG.collider.enabled = false;
		if(textState == 0) {
			StartCoroutine(OnuleAgree());
			WordGame.WordGameStart = 1;
			_guard.collider.enabled = false;
		}
		else if(textState == 1) {
			_nextScene.collider.enabled = true;
			_arrowDown.renderer.enabled = true;
			_guard.collider.enabled = false;
		}
	}

	/// <summary>
	/// The 1.1 s wait lets the agree clip play before Onule returns to idle and the word game is
	/// requested.
	/// </summary>
	IEnumerator OnuleAgree() {
		_onule.animation.CrossFade("agree");
		yield return new WaitForSeconds(1.1f);
		_onule.animation.CrossFade("idle_001");
		_guard.collider.enabled = false;
		// RequireReceiver makes Unity log an error if nothing on this object handles ShowWordGame.
		transform.SendMessage("ShowWordGame",SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Steps a 3x3 sheet row by row, so one cycle is 0.3 + 8 × 0.3 + 0.2 = 2.9 s.
	/// </summary>
	IEnumerator SnowingAni() {
		yield return new WaitForSeconds(0.3f);
		for (int i = 0; i < 3; ++i) {
			for (int j = 0; j < 3; ++j) {
				// Frame (i=1, j=2) gives an offset of (0.667, -0.333): the third column of the
				// second row.
				_snowing.renderer.material.mainTextureOffset = new Vector2 (0.3333333f * j, -0.33333334f * i);
				if (i == 0 && j == 1) {
					yield return new WaitForSeconds (0.2f);
				} else {
					yield return new WaitForSeconds (0.3f);
				}
			}
		}
		StartCoroutine(SnowingAni());
	}

	/// <summary>
	/// Plays a fixed 12-frame pattern on a 2x2 sheet; the holds add up to 1.7 s per cycle.
	/// </summary>
	IEnumerator ButterFlyAni() {
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0, 0);
		yield return new WaitForSeconds(0.1f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0.5f, 0);
		yield return new WaitForSeconds(0.3f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0, -0.5f);
		yield return new WaitForSeconds(0.3f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0.5f, -0.5f);
		yield return new WaitForSeconds(0.2f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0, -0.5f);
		yield return new WaitForSeconds(0.2f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0.5f, 0);
		yield return new WaitForSeconds(0.2f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0.5f, -0.5f);
		yield return new WaitForSeconds(0.05f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0, -0.5f);
		yield return new WaitForSeconds(0.05f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0.5f, 0);
		yield return new WaitForSeconds(0.05f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0.5f, -0.5f);
		yield return new WaitForSeconds(0.1f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0, -0.5f);
		yield return new WaitForSeconds(0.05f);
		_butterFly.renderer.material.mainTextureOffset = new Vector2(0.5f, 0);
		yield return new WaitForSeconds(0.1f);
		// Each cycle starts a new coroutine and lets the current one end, so only one loop runs at
		// a time.
		StartCoroutine(ButterFlyAni());
	}

	/// <summary>
	/// Eight frames from a 4x2 sheet at 0.2 s each, so one cycle is 1.6 s.
	/// </summary>
	IEnumerator SunAni() {
		for(int i = 0; i < 2; ++i) {
			for(int j = 0; j < 4; ++j) {
				Sun.renderer.material.mainTextureOffset = new Vector2(0.25f * j, -0.5f * i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		StartCoroutine(SunAni());
	}

	/// <summary>
	/// Four frames from a 2x2 sheet at 0.2 s each, so one cycle is 0.8 s.
	/// </summary>
	IEnumerator SnowManAni() {
		for(int i = 0; i < 2; ++i) {
			for(int j = 0; j < 2; ++j) {
				SnowMan.renderer.material.mainTextureOffset = new Vector2(0.5f * j, -0.5f * i);
				yield return new WaitForSeconds(0.2f);
			}
		}
		StartCoroutine(SnowManAni());
	}
	
	void GoNext() {
		StartCoroutine(GoNextScene());
		
	}
	/// <summary>
	/// The 13.5 s wait lets the exit walk play before the loading screen, and the level loads 1.4 s
	/// later, 14.9 s in all.
	/// </summary>
	IEnumerator GoNextScene() {
		_onuleBox.animation.Play("Stage12_NextScene");
		_onule.animation.CrossFade("walk");
		yield return new WaitForSeconds(13.5f);
		
		SoundController.PlaySound(SoundController.StageLoad);
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;
		
		// Assigns new textures to the Japan and China talk materials loaded from Resources before
		// the next level is loaded.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J64J65_Stage12-1") as Texture2D;
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C64C65_Stage12-1") as Texture2D;
		yield return new WaitForSeconds(1.4f);
		Application.LoadLevel("Stage12-1");
	}
}
