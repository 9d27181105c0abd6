/*
 * Runs the stage 12-1 talk and exit. TextEventOn shows the dim backdrop and text background, sets
 * Stage12_1TextControl._talking, sends TalkStart1 to the StageManager object and zeroes
 * StageManager.control. TextEventOff hides them and branches on the static textState. At 0 it
 * starts the word game through WeatherWordGame._wordGameStart. At 1 it plays Onule's agree
 * animation and then exposes the exit arrow and the NextScene collider. GoNext shows the loading
 * image, retextures the talk materials for Stage13 and loads that stage after 1.4 seconds.
 */
using UnityEngine;
using System.Collections;

public class Stage12_1Interaction : MonoBehaviour
{
	GameObject _arrowDown;
	GameObject _nextScene;
	GameObject _onuleBox;
	GameObject _manager;
	GameObject alphaBlack, _textBG, _onule ,_guard, _loading;
	GameObject Exclamation;
	
	/// <summary>
	/// Start resets it to 0. Only 0 and 1 lead to a talk or a follow-up; any other value just
	/// toggles the backdrop.
	/// </summary>
	public static int textState;

	Material tempMaterial;
	Material tempMaterial2;

	void Start () 
	{
		_textBG = GameObject.Find("UI_TextBG");
		_onule = GameObject.Find("Onule");
		_onuleBox = GameObject.Find("OnuleBox");
		_guard = GameObject.Find("Guard");
		_arrowDown = GameObject.Find("ArrowDown");
		_nextScene = GameObject.Find("NextScene");
		_manager = GameObject.Find("StageManager");
		_arrowDown = GameObject.Find("ArrowDown");
		alphaBlack = GameObject.Find("AlphaBlackBG70Per");
		_loading = GameObject.Find("Loading");
		Exclamation = GameObject.Find("Exclamation mark");
		textState = 0;
	}
	
	void Update()
	{
	}

	void TextEventOn()
	{
		alphaBlack.renderer.enabled = true;
		alphaBlack.collider.enabled = true;
		_textBG.renderer.enabled = true;
		_textBG.collider.enabled = true;

		if(textState == 0)
		{
			Stage12_1TextControl._talking = true;
			_manager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);
			// The exclamation mark is hidden only on the first talk.
			Exclamation.renderer.enabled = false;
		}
		else if(textState == 1)
		{
			Stage12_1TextControl._talking = true;
			_manager.SendMessage("TalkStart1", SendMessageOptions.DontRequireReceiver);
		}

		// Set on every call, whatever textState is.
		StageManager.control = 0;
	}

	void TextEventOff()
	{
		alphaBlack.renderer.enabled = false;
		alphaBlack.collider.enabled = false;
		_textBG.renderer.enabled = false;
		_textBG.collider.enabled = false;

		if(textState == 0)
		{
			WeatherWordGame._wordGameStart = true;
			_manager.SendMessage("ShowWordGameObj", SendMessageOptions.DontRequireReceiver);
			_guard.collider.enabled = false;
		}
		else if(textState == 1)
		{
			StartCoroutine(OnuleAgree());
		}
	}

	IEnumerator OnuleAgree()
	{
		_onule.animation.CrossFade("agree");
		// Waits 1.1 seconds for the agree animation before going back to idle and opening the way
		// on.
		yield return new WaitForSeconds(1.1f);
		_onule.animation.CrossFade("idle_001");
		_guard.collider.enabled = false;

		_arrowDown.renderer.enabled = true;
		_nextScene.collider.enabled = true;
	}

	void GoNext()
	{
		StartCoroutine(GoNextScene());
	}

	IEnumerator GoNextScene()
	{
		SoundController.PlaySound(SoundController.StageLoad);
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;

		// The shared talk materials are pointed at the stage-13 textures before the level load, as
		// the talk scripts here do in Awake.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J66J74_Stage13") as Texture2D;
		
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C66C74_Stage13") as Texture2D;

		yield return new WaitForSeconds(1.4f);
		Application.LoadLevel("Stage13");
	}
}
