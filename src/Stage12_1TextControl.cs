/*
 * Shows and closes the guard's two lines for stage 12-1. Awake retextures the shared talk
 * materials, and Start finds the guard panel and picks two guard texts by the "Language"
 * preference. TalkStart1 shows the text at GuardTalkState. While the static _talking is true,
 * Update closes that text on mouse release over Talk_GuardTouch, sends TextEventOff to OnuleBox
 * and moves GuardTalkState from 0 to 1.
 */
using UnityEngine;
using System.Collections;

public class Stage12_1TextControl : MonoBehaviour 
{
private GameObject[] _guardText;
private GameObject _talkGuard, _talkGuardTouch;
private GameObject _onuleBox;

public static bool _talking;

private int GuardTalkState;

Material tempMaterial;
Material tempMaterial2;

void Awake()
{
	tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
	tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J64J65_Stage12-1") as Texture2D;
	
	tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
	tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C64C65_Stage12-1") as Texture2D;
}

void Start () 
{
	_talkGuard = GameObject.Find("Talk_Guard");
	_talkGuardTouch = GameObject.Find("Talk_GuardTouch");
	_onuleBox = GameObject.Find("OnuleBox");
	_talking = false;
	_guardText = new GameObject[2];

	switch(PlayerPrefs.GetInt("Language"))
	{
	case 0:
		for(int i=0; i<2; i++)
		{
			_guardText[i] = GameObject.Find("Talk_E_GuardText"+(i+1));
		}
		break;
		
	case 1:
		for(int i=0; i<2; i++)
		{
			_guardText[i] = GameObject.Find("Talk_GuardText"+(i+1));
		}
		break;
		
	case 2:
		for(int i=0; i<2; i++)
		{
			_guardText[i] = GameObject.Find("Talk_J_GuardText"+(i+1));
		}
		break;
		
	case 3:
		for(int i=0; i<2; i++)
		{
			_guardText[i] = GameObject.Find("Talk_C_GuardText"+(i+1));
		}
		break;
	}

	GuardTalkState = 0;
}

void TalkStart1()
{
	StartCoroutine(ShowText());
}

IEnumerator ShowText()
{
	// Yielding WaitForSeconds(0) puts the reveal on a later frame than the TalkStart1 call.
	yield return new WaitForSeconds(0);
	
	// GuardTalkState picks the line: index 0 on the first talk, and index 1 on every talk after
	// it.
	_guardText[GuardTalkState].renderer.enabled = true;
	_talkGuard.renderer.enabled = true;
	_talkGuardTouch.collider.enabled = true;
}

void Update ()
{
	if(_talking)
	{
		// Closing reacts on release, not press. _talking is not cleared here, so it stays true
		// after a close.
		if(Input.GetMouseButtonUp(0))
		{
			switch(StageManager.hit.transform.name)
			{
			case("Talk_GuardTouch"):
				
				switch(GuardTalkState)
				{
				case(0):
					_guardText[0].renderer.enabled = false;
					_talkGuard.renderer.enabled = false;
					_talkGuardTouch.collider.enabled = false;
					_onuleBox.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);
					GuardTalkState = 1;
					break;

				case(1):
					_guardText[1].renderer.enabled = false;
					_talkGuard.renderer.enabled = false;
					_talkGuardTouch.collider.enabled = false;
					_onuleBox.SendMessage("TextEventOff", SendMessageOptions.DontRequireReceiver);
					break;
				}
				break;
			}
		}
	}
}
}
