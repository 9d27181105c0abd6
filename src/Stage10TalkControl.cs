/*
 * Runs the stage 10 dialogue as a click-through between two speech boxes, one for Onule and one
 * for the Taoist. Each box has a touch collider and four text objects chosen by the Language
 * preference. While the static _talking flag is set, each mouse press checks which touch box
 * StageManager.hit names. Based on that speaker's counter, it hides the current line, shows the
 * next one in the other box and advances. TalkStart1 opens the first conversation at Onule's text
 * 0, and TalkStart2 opens the second at the Taoist's text 2. Each conversation's end sends
 * UITextBGOff to OnuleBox and clears _talking.
 */
using UnityEngine;

public class Stage10TalkControl : MonoBehaviour {

	private GameObject _talkTaoist;
    private GameObject _talkTaoistTouch;
    private GameObject _talkOnule;
    private GameObject _talkOnuleTouch;
    private GameObject _onuleBox;
	private GameObject[] _taoistText;
	private GameObject[] _onuleText;
	
	public static bool _talking;

	private int TaoistTalkState;
	private int OnuleTalkState;

   	private Material tempMaterial;
    private Material tempMaterial2;
	
	/// <summary>
	/// Awake runs before any Start in the scene, so the stage 10 textures are on the Japanese and
	/// Chinese talk materials before a talk box is shown.
	/// </summary>
	void Awake()
    {
        // 용어설정

        tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
        tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J49J56_Stage10") as Texture2D;

        tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
        tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C49C56_Stage10") as Texture2D;
    }

	// Use this for initialization
	void Start ()
    {
		_talkTaoist = GameObject.Find("Talk_TaoistFairy");
        _talkTaoistTouch = GameObject.Find("Talk_TaoistTouch");
        _talkOnule = GameObject.Find("Talk_Onule");
        _talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");
		_onuleBox = GameObject.Find("OnuleBox");
		
		// Four slots each. Language 0 uses the Talk_E_ names, 1 the unprefixed ones, 2 Talk_J_ and
		// 3 Talk_C_. Any other value leaves every slot null, as does a name GameObject.Find cannot
		// match.
		_taoistText = new GameObject[4];
		_onuleText = new GameObject[4];
		
		switch(PlayerPrefs.GetInt("Language"))
		{
			case 0:
			for(int i = 0; i < 4; i++)
			{
				_taoistText[i] = GameObject.Find("Talk_E_TaoistText"+(i+1));
				_onuleText[i] = GameObject.Find("Talk_E_OnuleText"+(i+1));
			}
			break;
			case 1:
			for(int i = 0; i < 4; i++)
			{
				_taoistText[i] = GameObject.Find("Talk_TaoistText"+(i+1));
				_onuleText[i] = GameObject.Find("Talk_OnuleText"+(i+1));
			}
			break;
			case 2:
			for(int i = 0; i < 4; i++)
			{
				_taoistText[i] = GameObject.Find("Talk_J_TaoistText"+(i+1));
				_onuleText[i] = GameObject.Find("Talk_J_OnuleText"+(i+1));
			}
			break;
			case 3:
			for(int i = 0; i < 4; i++)
			{
				_taoistText[i] = GameObject.Find("Talk_C_TaoistText"+(i+1));
				_onuleText[i] = GameObject.Find("Talk_C_OnuleText"+(i+1));
			}
			break;
		}
		
		// Static fields survive scene loads, so _talking is cleared here; both counters start at 0
		// for the first conversation.
		_talking = false;
		TaoistTalkState = 0;
		OnuleTalkState = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(_talking)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// hit is read on every press while talking; a press that names neither touch box
				// changes nothing.
				switch(StageManager.hit.transform.name)
				{
		            case "Talk_OnuleTouch":
		                // OnuleTalkState 0 and 1 pass the turn to the Taoist's text at the same
		                // index, and 2 ends the first conversation. State 3 is only reached in the
		                // second conversation; it shows the Taoist's last line and does not
		                // advance.
		                switch(OnuleTalkState)
						{
							case 0:
								_talkOnule.renderer.enabled = false;
								_talkOnuleTouch.collider.enabled = false;
								_onuleText[0].renderer.enabled = false;
								
								_talkTaoist.renderer.enabled = true;
						        _talkTaoistTouch.collider.enabled = true;
								_taoistText[0].renderer.enabled = true;
								
								OnuleTalkState = 1;
							break;
							
							case 1:
								_talkOnule.renderer.enabled = false;
								_talkOnuleTouch.collider.enabled = false;
								_onuleText[1].renderer.enabled = false;
								
								_talkTaoist.renderer.enabled = true;
						        _talkTaoistTouch.collider.enabled = true;
								_taoistText[1].renderer.enabled = true;
								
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
								
								_talkTaoist.renderer.enabled = true;
						        _talkTaoistTouch.collider.enabled = true;
								_taoistText[3].renderer.enabled = true;
							break;
						}
				    break;
				    case "Talk_TaoistTouch":
						// TaoistTalkState n hides Taoist text n and, for n below 3, shows Onule
						// text n+1. States 0 and 1 belong to the first conversation. State 2 leads
						// the second one into Onule's text 3, and state 3 ends it.
						switch(TaoistTalkState)
						{
							case 0:
								_talkTaoist.renderer.enabled = false;
						        _talkTaoistTouch.collider.enabled = false;
								_taoistText[0].renderer.enabled = false;
								
								_onuleText[1].renderer.enabled = true;
								_talkOnule.renderer.enabled = true;
						        _talkOnuleTouch.collider.enabled = true;
								
								TaoistTalkState = 1;
							break;
							
							case 1:
								_talkTaoist.renderer.enabled = false;
						        _talkTaoistTouch.collider.enabled = false;
								_taoistText[1].renderer.enabled = false;
								
								_onuleText[2].renderer.enabled = true;
								_talkOnule.renderer.enabled = true;
						        _talkOnuleTouch.collider.enabled = true;
								
								TaoistTalkState = 2;
							break;
							
							case 2:
								_talkTaoist.renderer.enabled = false;
						        _talkTaoistTouch.collider.enabled = false;
								_taoistText[2].renderer.enabled = false;
								
								_onuleText[3].renderer.enabled = true;
								_talkOnule.renderer.enabled = true;
						        _talkOnuleTouch.collider.enabled = true;
								
								TaoistTalkState = 3;
							break;
							
							case 3:
								_talkTaoist.renderer.enabled = false;
						        _talkTaoistTouch.collider.enabled = false;
								_taoistText[3].renderer.enabled = false;
								
								_onuleBox.SendMessage("UITextBGOff", SendMessageOptions.DontRequireReceiver);
								_talking = false;
							break;
						}
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Arrives with both counters at 0, so the first click on Onule's box follows case 0.
	/// </summary>
	void TalkStart1()
	{
        _talkOnule.renderer.enabled = true;
        _talkOnuleTouch.collider.enabled = true;
		_onuleText[0].renderer.enabled = true;
    }
	/// <summary>
	/// Relies on TaoistTalkState already being 2 from the first conversation, so the shown text 2
	/// and the next click's case line up; it also swaps the picture on the Taoist box.
	/// </summary>
	void TalkStart2()
	{
        _talkTaoist.renderer.material.mainTexture = Resources.Load("Texture/UI/Talk/angel_01") as Texture2D;
		_talkTaoist.renderer.enabled = true;
        _talkTaoistTouch.collider.enabled = true;
		_taoistText[2].renderer.enabled = true;
	}
}
