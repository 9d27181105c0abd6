using UnityEngine;

/// <summary>
/// Steps the stage 8 opening dialogue with taps. TalkStart1 shows Onule's line. A tap on Onule's
/// touch area swaps to the dragon's first line, a tap on the dragon's area shows the second, and a
/// further tap hides the panel and sends TextEventOff to OnuleBox. Update only reacts while the
/// static _talking is true; Stage8Interaction sets it when the dialogue opens, and this class
/// clears it at the end.
/// </summary>
public class Stage8TalkControl : MonoBehaviour {

	GameObject _talkDragon;
	GameObject _talkDragonTouch;
	GameObject _talkOnule;
	GameObject _talkOnuleTouch;
	GameObject _onuleBox;
	
	GameObject _dragonText1;
	GameObject _dragonText2;
	GameObject _onuleText;
	
	public static bool _talking;
	
	int DragonTalkState;
	int OnuleTalkState;
	Material tempMaterial;
	Material tempMaterial2;
	
	void Awake()
	{
		// Before any line is shown, the textures of the shared Japan and China talk materials are
		// swapped to the Stage8 sheets.
		tempMaterial = Resources.Load("Texture/Talkimg/Japan/Talk_Japan") as Material;
		tempMaterial.mainTexture = Resources.Load("Texture/Talkimg/Japan/J33J35_Stage8") as Texture2D;
		tempMaterial2 = Resources.Load("Texture/Talkimg/China/Talk_China") as Material;
		tempMaterial2.mainTexture = Resources.Load("Texture/Talkimg/China/C33C35_Stage8") as Texture2D;
		_talkOnule = GameObject.Find("Talk_Onule");
		_talkOnuleTouch = GameObject.Find("Talk_OnuleTouch");
		_talking = false;
		
		// Language 0 to 3 picks one of four sets of text objects; any other value leaves the three
		// text fields null.
		switch (PlayerPrefs.GetInt("Language"))
		{
			case 0:
				_dragonText1 = GameObject.Find("Talk_E_DragonText1");
				_dragonText2 = GameObject.Find("Talk_E_DragonText2");
				_onuleText = GameObject.Find("Talk_E_OnuleText1");
				break;
			case 1:
				_dragonText1 = GameObject.Find("Talk_DragonText1");
				_dragonText2 = GameObject.Find("Talk_DragonText2");
				_onuleText = GameObject.Find("Talk_OnuleText1");
				break;
			case 2:
				_dragonText1 = GameObject.Find("Talk_J_DragonText1");
				_dragonText2 = GameObject.Find("Talk_J_DragonText2");
				_onuleText = GameObject.Find("Talk_J_OnuleText1");
				break;	
			case 3:
				_dragonText1 = GameObject.Find("Talk_C_DragonText1");
				_dragonText2 = GameObject.Find("Talk_C_DragonText2");
				_onuleText = GameObject.Find("Talk_C_OnuleText1");
				break;	
		}
		
	}

	// Use this for initialization
	void Start () {
		_talkDragon = GameObject.Find("Talk_Dragon");
		_talkDragonTouch = GameObject.Find("Talk_DragonTouch");
		_onuleBox = GameObject.Find("OnuleBox");
		DragonTalkState = 0;
		OnuleTalkState = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(_talking == true && Input.GetMouseButtonDown(0))
		{
			// The tapped object is whatever StageManager.hit holds; names other than the two touch
			// areas are ignored.
			switch(StageManager.hit.transform.name)
			{
			case "Talk_OnuleTouch" :
				// OnuleTalkState is set to 0 in Start and not changed here, so this case runs on
				// every tap on Onule's area.
				switch(OnuleTalkState)
				{
				case 0 :
					_talkOnule.renderer.enabled = false;
					_talkOnuleTouch.collider.enabled = false;
					_onuleText.renderer.enabled = false;
					_talkDragon.renderer.enabled = true;
					_talkDragonTouch.collider.enabled = true;
					_dragonText1.renderer.enabled = true;
				break;

				}
			break;
	
			case "Talk_DragonTouch" :
				// DragonTalkState goes from 0 to 1 on the first tap and is set back to 0 only in
				// Start.
				switch(DragonTalkState)
				{
				case 0 :
					_dragonText1.renderer.enabled = false;
					_dragonText2.renderer.enabled = true;
					DragonTalkState = 1;
	
				break;
	
				case 1 :
					_talkDragon.renderer.enabled = false;
					_talkDragonTouch.collider.enabled = false;
					_dragonText2.renderer.enabled = false;
					_onuleBox.SendMessage("TextEventOff" , SendMessageOptions.DontRequireReceiver);
					_talking = false;
	
				break;
				}
			break;
			}
		}
		
	}
	
	void TalkStart1()
	{
		_talkOnule.renderer.enabled = true;
		_talkOnuleTouch.collider.enabled = true;
		_onuleText.renderer.enabled = true;		
	}
}
