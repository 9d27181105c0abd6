/*
 * Shows the stage's dialogue as alternating speaker panels and text objects, advanced one tap at a
 * time. Awake points the shared Japanese and Chinese talk materials at this stage's images, and
 * Start picks the text objects for the language stored in PlayerPrefs.
 * Stage9Interaction.UITextBGOn sends one of the TalkStart messages to StageManager and raises
 * _talking. Update then reads StageManager.hit on each click and steps through per-speaker
 * counters. The last tap of each talk hides the panel, lowers _talking and sends UITextBGOff to
 * OnuleBox, which advances the stage's talk state. The counters persist across talks, so the four
 * talks must run in order from 1 to 4.
 */
using UnityEngine;

public class Stage9TalkControl : MonoBehaviour
{	
	GameObject _talkNeili;                                 //대화
	GameObject _talkNeiliTouch;                            //대화 터치
	GameObject _talkOnule;                                 //올누리대화
	GameObject _talkOnuleTouch;                            //올누리대화 터치
	GameObject _talkFrog;                                  //개구리 대화
	GameObject _talkFrogTouch;                             //개구리 대화 터치
	GameObject _onuleBox;									//텍스트 백그라운드
	GameObject[] _neiliText;                               //나이리 대화
	GameObject[] _onuleText;                               //올누리 대화
	GameObject[] _frogText;                                //개구리 대화
	public static bool _talking;
	int NeiliTalkState;
    int OnuleTalkState;
    int FrogTalkState;
    Material tempMaterial;
    Material tempMaterial2;
	void Awake()
	{
		// Loaded material assets are edited in place, so every renderer using these materials
		// shows the stage 9 images until something else reassigns them.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J36J48_Stage9") as Texture2D;
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C36C48_Stage9") as Texture2D;
	}
	void Start()
	{
		// Sizes match the loops below: six Neili lines, five Onule lines and two frog lines.
		_neiliText = new GameObject[6];		
		_onuleText = new GameObject[5];
		_frogText = new GameObject[2];
		_talking = false;
		NeiliTalkState = 0;
		OnuleTalkState = 0;
		FrogTalkState = 0;
		_onuleBox = GameObject.Find("OnuleBox");
		_talkNeili = GameObject.Find("Talk_Neili");
		_talkOnule = GameObject.Find("Talk_Onule");
		_talkFrog = GameObject.Find("Talk_Frog");
		_talkNeiliTouch = GameObject.Find("Talk_NeiliTouch");
		_talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");
		_talkFrogTouch = GameObject.Find("Talk_FrogTouch");
		// Only values 0 to 3 fill the arrays; any other language leaves every entry null.
		switch (PlayerPrefs.GetInt("Language"))
			{
			case 0: // 영어
				for(int i=0; i<2; i++)
				{
					_frogText[i] = GameObject.Find ("Talk_E_FrogText"+(i+1));		
				}
				for(int i=0; i<6; i++)
				{
					_neiliText[i] = GameObject.Find ("Talk_E_NeiliText"+(i+1));
				}
				for(int i=0; i<5; i++)
				{
					_onuleText[i] = GameObject.Find ("Talk_E_OnuleText"+(i+1));
				}
			break;
			
			case 1: // 한글
				for(int i=0; i<2; i++)
				{
					_frogText[i] = GameObject.Find ("Talk_FrogText"+(i+1));		
				}
				for(int i=0; i<6; i++)
				{
					_neiliText[i] = GameObject.Find ("Talk_NeiliText"+(i+1));
				}
				for(int i=0; i<5; i++)
				{
					_onuleText[i] = GameObject.Find ("Talk_OnuleText"+(i+1));
				}
			break;
			
			case 2: // 일본
				for(int i=0; i<2; i++)
				{
					_frogText[i] = GameObject.Find ("Talk_J_FrogText"+(i+1));		
				}
				for(int i=0; i<6; i++)
				{
					_neiliText[i] = GameObject.Find ("Talk_J_NeiliText"+(i+1));
				}
				for(int i=0; i<5; i++)
				{
					_onuleText[i] = GameObject.Find ("Talk_J_OnuleText"+(i+1));
				}
			break;
			
			case 3: // 중국
				for(int i=0; i<2; i++)
				{
					_frogText[i] = GameObject.Find ("Talk_C_FrogText"+(i+1));		
				}
				for(int i=0; i<6; i++)
				{
					_neiliText[i] = GameObject.Find ("Talk_C_NeiliText"+(i+1));
				}
				for(int i=0; i<5; i++)
				{
					_onuleText[i] = GameObject.Find ("Talk_C_OnuleText"+(i+1));
				}
			break;			
		}	
	}
	void Update()
	{
		// Clicks between talks are ignored, so taps on the field do not advance the counters.
		if(_talking)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// The name comes from the hit StageManager last recorded; a click whose hit is not
				// one of the three touch objects changes nothing.
				switch(StageManager.hit.transform.name)
				{
				case "Talk_OnuleTouch":						
					switch(OnuleTalkState)
					{
					case 0:
						_talkOnule.renderer.enabled = false;
						_talkOnuleTouch.collider.enabled = false;
						_onuleText[0].renderer.enabled = false;
						_talkNeili.renderer.enabled = true;
						_talkNeiliTouch.collider.enabled = true;
						_neiliText[0].renderer.enabled = true;
						OnuleTalkState = 1;
						break;
					case 1:
						_talkOnule.renderer.enabled = false;
						_talkOnuleTouch.collider.enabled = false;
						_onuleText[1].renderer.enabled = false;
						_talkNeili.renderer.enabled = true;
						_talkNeiliTouch.collider.enabled = true;
						_neiliText[1].renderer.enabled = true;
						OnuleTalkState = 2;
						break;								
					case 2:
						_talkOnule.renderer.enabled = false;
						_talkOnuleTouch.collider.enabled = false;
						_onuleText[2].renderer.enabled = false;
						_onuleBox.SendMessage("UITextBGOff", SendMessageOptions.DontRequireReceiver);
						OnuleTalkState = 3;
						_talking = false;
						break;			
					case 3:
						_talkOnule.renderer.enabled = false;
						_talkOnuleTouch.collider.enabled = false;
						_onuleText[3].renderer.enabled = false;
						_talkNeili.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/nail_03") as Texture2D;
						_talkNeili.renderer.enabled = true;
						_talkNeiliTouch.collider.enabled = true;
						_neiliText[2].renderer.enabled = true;
						OnuleTalkState = 4;
						break;	
					case 4:
						_talkOnule.renderer.enabled = false;
						_talkOnuleTouch.collider.enabled = false;
						_onuleText[4].renderer.enabled = false;
						_talkNeili.renderer.enabled = true;
						_talkNeiliTouch.collider.enabled = true;
						_neiliText[3].renderer.enabled = true;
						// The counter is not advanced, so this is the last Onule step; the last
						// talk continues on Neili's side.
						break;
					}
					break;
				case "Talk_NeiliTouch":			
					switch(NeiliTalkState)
					{
					case 0:
						// The Neili portrait is swapped while hidden, so it already shows the next
						// image when it reappears.
						_talkNeili.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/nail_02") as Texture2D;
						_talkNeili.renderer.enabled = false;
						_talkNeiliTouch.collider.enabled = false;
						_neiliText[0].renderer.enabled = false;
						_talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_04") as Texture2D;
						_talkOnule.renderer.enabled = true;
						_talkOnuleTouch.collider.enabled = true;
						_onuleText[1].renderer.enabled = true;	
						NeiliTalkState = 1;
						break;
					case 1:
						_talkNeili.renderer.enabled = false;
						_talkNeiliTouch.collider.enabled = false;
						_neiliText[1].renderer.enabled = false;
						_talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_03") as Texture2D;
						_talkOnule.renderer.enabled = true;
						_talkOnuleTouch.collider.enabled = true;
						_onuleText[2].renderer.enabled = true;	
						NeiliTalkState = 2;
						break;							
					case 2:
						_talkNeili.renderer.enabled = false;
						_talkNeiliTouch.collider.enabled = false;
						_neiliText[2].renderer.enabled = false;
						_talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_03") as Texture2D;
						_talkOnule.renderer.enabled = true;
						_talkOnuleTouch.collider.enabled = true;
						_onuleText[4].renderer.enabled = true;
						NeiliTalkState = 3;
						break;	
					case 3:
						_talkNeili.renderer.enabled = false;
						_talkNeiliTouch.collider.enabled = false;
						_neiliText[3].renderer.enabled = false;
						_talkNeili.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/nail_04") as Texture2D;				
						_talkNeili.renderer.enabled = true;
						_talkNeiliTouch.collider.enabled = true;
						_neiliText[4].renderer.enabled = true;
						NeiliTalkState = 4;	
						break;				
					case 4:
						_talkNeili.renderer.enabled = false;
						_talkNeiliTouch.collider.enabled = false;
						_neiliText[4].renderer.enabled = false;
						// The Neili panel ends the frame still shown and only the text changes, so
						// two Neili lines follow each other.
						_talkNeili.renderer.enabled = true;
						_talkNeiliTouch.collider.enabled = true;
						_neiliText[5].renderer.enabled = true;
						NeiliTalkState = 5;							
						break;							
					// No counter changes here, since this is the final line of the final talk.
					case 5:
						_talkNeili.renderer.enabled = false;
						_talkNeiliTouch.collider.enabled = false;
						_neiliText[5].renderer.enabled = false;
						_onuleBox.SendMessage("UITextBGOff", SendMessageOptions.DontRequireReceiver);
						_talking = false;							
						break;
					}
					break;			
				case "Talk_FrogTouch":
					// Each frog talk is a single line: case 0 closes the talk opened by TalkStart2
					// and case 1 closes the one opened by TalkStart3.
					switch(FrogTalkState)
					{
					case 0:		
						_talkFrogTouch.collider.enabled = false;
						_frogText[0].renderer.enabled = false;
						_talkFrog.renderer.enabled = false;
						_onuleBox.SendMessage("UITextBGOff", SendMessageOptions.DontRequireReceiver);
						FrogTalkState = 1;
						_talking = false;
						break;
					case 1:							
						_talkFrogTouch.collider.enabled = false;
						_frogText[1].renderer.enabled = false;
						_talkFrog.renderer.enabled = false;
						_onuleBox.SendMessage("UITextBGOff", SendMessageOptions.DontRequireReceiver);
						_talking = false;							
						break;
					}
					break;
				}
			}
		}
	}

	void TalkStart1()				// 나이리와의 최초 대화(올누리 대사)
	{
		_talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_01") as Texture2D;
		_talkOnule.renderer.enabled = true;
		_talkOnuleTouch.collider.enabled = true;
		_onuleText[0].renderer.enabled = true;
	}
	void TalkStart2()               // 개구리와의 대화
	{
		_talkFrog.renderer.enabled = true;
		_talkFrogTouch.collider.enabled = true;
		_frogText[0].renderer.enabled = true;
	}
	/// <summary>
	/// Opens the third talk with the frog panel and relies on FrogTalkState already being 1, so the
	/// next tap closes this talk.
	/// </summary>
	void TalkStart3()				// 개구리와의 대화 후 다시 나이리에게 대사
	{
		_talkFrog.renderer.enabled = true;
		_talkFrogTouch.collider.enabled = true;
		_frogText[1].renderer.enabled = true;
	}
	/// <summary>
	/// Resumes the counters left by the first talk, with Onule at 3 and Neili at 2.
	/// </summary>
	void TalkStart4()				// 불가능하면 선물 전달하라는 대사
	{
		_talkOnule.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/onuri_02") as Texture2D;
		_talkOnule.renderer.enabled = true;
		_talkOnuleTouch.collider.enabled = true;
		_onuleText[3].renderer.enabled = true;
	}
}
