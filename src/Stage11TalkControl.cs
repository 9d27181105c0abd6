/*
 * Points the two shared talk materials at stage-11 textures, then caches the talk panels and picks
 * the Onule text and four guard texts for the "Language" preference. TalkStart1 to TalkStart4 each
 * reveal a panel, its touch collider and one text. While the static _talking flag is set, Update
 * closes the open panel on a left click over a touch object, sends TextEventOff to OnuleBox and
 * steps GuardTalkState from 0 to 3.
 */
using UnityEngine;

public class Stage11TalkControl : MonoBehaviour
{
private GameObject _talkOnule, _talkOnuleTouch;
private GameObject _talkGuard, _talkGuardTouch;
private GameObject _onuleText, _onuleBox;
private GameObject[] _guardText;
private int OnuleTalkState;
private int GuardTalkState;

/// <summary>
/// Static, so it is shared by every instance. Start clears it, Update reads clicks only while it is
/// true, and each closing step below clears it.
/// </summary>
public static bool _talking = false;

Material tempMaterial;
Material tempMaterial2;

void Awake()
{
	// Resources.Load returns the shared material asset, so setting mainTexture changes what every
	// renderer using that material shows.
	tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
	tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J57J61_Stage11") as Texture2D;

	tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
	tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C57C61_Stage11") as Texture2D;
}

void Start()
{
	_talking = false;
	OnuleTalkState = 0;
	GuardTalkState = 0;

	_onuleBox = GameObject.Find("OnuleBox");
	_talkOnule = GameObject.Find("Talk_Onule");
	_talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");
	_talkGuard = GameObject.Find("Talk_Guard");
	_talkGuardTouch = GameObject.Find("Talk_GuardTouch");

	// Each language has its own name prefix with suffixes 1 to 4: value 2 with i = 0 finds
	// "Talk_J_GuardText1". A value outside 0 to 3 leaves every entry and _onuleText null.
	_guardText = new GameObject[4];
	switch(PlayerPrefs.GetInt("Language"))
	{
	case 0:
		for(int i=0; i<4; i++)
		{
			_guardText[i] = GameObject.Find("Talk_E_GuardText"+(i+1));
		}
		_onuleText = GameObject.Find("Talk_E_OnuleText1");
		break;

	case 1:
		for(int i=0; i<4; i++)
		{
			_guardText[i] = GameObject.Find("Talk_GuardText"+(i+1));
		}
		_onuleText = GameObject.Find("Talk_OnuleText1");
		break;

	case 2:
		for(int i=0; i<4; i++)
		{
			_guardText[i] = GameObject.Find("Talk_J_GuardText"+(i+1));
		}
		_onuleText = GameObject.Find("Talk_J_OnuleText1");
		break;

	case 3:
		for(int i=0; i<4; i++)
		{
			_guardText[i] = GameObject.Find("Talk_C_GuardText"+(i+1));
		}
		_onuleText = GameObject.Find("Talk_C_OnuleText1");
		break;
	}
}

void Update () 
{
	if(_talking)
	{
		if(Input.GetMouseButtonDown(0))
		{
			switch(StageManager.hit.transform.name)
			{
			case("Talk_OnuleTouch"):

				switch(OnuleTalkState)
				{
				case(0):
					_talkOnule.renderer.enabled = false;
					_talkOnuleTouch.collider.enabled = false;
					_onuleText.renderer.enabled = false;
					_onuleBox.SendMessage("TextEventOff");
					_talking = false;
					break;
				}
				break;

			case("Talk_GuardTouch"):

				// Guard talk walks the lines in order. State 0 closes text 1. State 1 closes text
				// 2 and at once opens text 3 on a new texture, with talk still on. State 2 closes
				// text 3. State 3 closes text 4 and stays at 3.
				switch(GuardTalkState)
				{
				case(0):
					_talkGuard.renderer.enabled = false;
					_talkGuardTouch.collider.enabled = false;
					_guardText[0].renderer.enabled = false;
					_onuleBox.SendMessage("TextEventOff");
					GuardTalkState = 1;
					_talking = false;
					break;

				case(1):
					_talkGuard.renderer.enabled = false;
					_talkGuardTouch.collider.enabled = false;
					_guardText[1].renderer.enabled = false;
					// Reading renderer.material gives this renderer its own material instance, so
					// the swap leaves the shared talk materials as they are.
					_talkGuard.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/mun_03") as Texture2D;
					_talkGuard.renderer.enabled = true;
					_talkGuardTouch.collider.enabled = true;
					_guardText[2].renderer.enabled = true;
					GuardTalkState = 2;
					break;

				case(2):
					_talkGuard.renderer.enabled = false;
					_talkGuardTouch.collider.enabled = false;
					_guardText[2].renderer.enabled = false;
					_onuleBox.SendMessage("TextEventOff");
					GuardTalkState = 3;
					_talking = false;
					break;

				case(3):
					_talkGuard.renderer.enabled = false;
					_talkGuardTouch.collider.enabled = false;
					_guardText[3].renderer.enabled = false;
					_onuleBox.SendMessage("TextEventOff");
					_talking = false;
					break;
				}
				break;
			}
		}
	}
}

void TalkStart1()
{
	_talkOnule.renderer.enabled = true;
	_talkOnuleTouch.collider.enabled = true;
	_onuleText.renderer.enabled = true;
}

void TalkStart2()
{
	// Resets the panel to mun_02 because state 1 leaves it showing mun_03.
	_talkGuard.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/mun_02") as Texture2D;
	_talkGuard.renderer.enabled = true;
	_talkGuardTouch.collider.enabled = true;
	_guardText[0].renderer.enabled = true;
}

void TalkStart3()
{
	_talkGuard.renderer.enabled = true;
	_talkGuardTouch.collider.enabled = true;
	_guardText[1].renderer.enabled = true;
}

void TalkStart4()
{
	_talkGuard.renderer.enabled = true;
	_talkGuardTouch.collider.enabled = true;
	_guardText[3].renderer.enabled = true;
}
}
