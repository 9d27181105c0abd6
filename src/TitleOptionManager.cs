/*
 * Runs the title screen's options panel. It reads the saved Music, Sound and Language values from
 * PlayerPrefs to set the background music volume and the button textures. While the static
 * _optionControl flag is true, it turns each left-button press into a highlighted texture and each
 * release into a saved setting. MouseDownCheck casts the ray and stores it and its hit in
 * TitleManager's static fields, and MouseUpCheck raycasts that same stored ray again. The Save
 * button closes the panel and hands input back through TitleManager._titleControl, while
 * CallOption and CallExitOption show and hide the backdrop and the panel's first ten children.
 */
using UnityEngine;
using System.Collections;

public class TitleOptionManager : MonoBehaviour {
	/// <summary>
	/// Gates all click handling in Update. It is public and static so another class can hand input
	/// to this panel, and both Start and the Save button clear it.
	/// </summary>
	public  static bool _optionControl;
	private Vector3 ScreenPos;
	/// <summary>
	/// Fixed position for the dimming backdrop, set in Start and applied by CallOption.
	/// </summary>
	private Vector3 Alpha;

    //EffectObj
    private GameObject _clickEffect;
    private GameObject _clickEffect2;

    //GameObj
    private GameObject _alphaBG;
	private GameObject _credit;

	//Option UI Manage Obj
	public GameObject BG; 
	public GameObject MusicOn; 
	public GameObject MusicOff; 
	public GameObject SoundOn; 
	public GameObject SoundOff; 
	public GameObject Language; 
	public GameObject LanguageNext; 
	public GameObject LanguagePrev;
	public GameObject Credit;
	public GameObject Save; 
	public GameObject Exit;

	public GameObject BGM;

	/// <summary>
	/// Current language index, 0 to 3, matching the textures in Start: 0 btn_english, 1 btn_korea,
	/// 2 btn_japan, 3 btn_chi. Being static, it keeps its value across instances and scene loads.
	/// </summary>
	public static int _languageCheck;

	void Awake()
	{
		// Music 1 means muted and 0 means playing, and any other value leaves the volume as
		// authored. PlayerPrefs.GetInt returns 0 for a missing key, so a first run plays at full
		// volume. This is done in Awake so the volume is already set when Start calls Play.
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			BGM.audio.volume = 0;
		}
		else if(PlayerPrefs.GetInt("Music") == 0)
		{
			BGM.audio.volume = 1;
		}
		
	}

	void Start () {
	
		_optionControl = false;

		_clickEffect = GameObject.Find("Particle_ItemEquip");
		_clickEffect2 = GameObject.Find ("Particle_ItemMix");
		_alphaBG = GameObject.Find ("AlphaBlackBG70Per");
		_credit = GameObject.Find ("Credit");

		Alpha = new Vector3(-6,3,-3);

		// A stored value outside 0 to 3 matches no case, so the button keeps its authored texture
		// and _languageCheck keeps its previous value.
		switch(PlayerPrefs.GetInt("Language"))
		{
		case 0 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_english") as Texture2D; 
			_languageCheck = 0;
			break;
		case 1 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_korea") as Texture2D; 
			_languageCheck = 1;
			break;
		case 2 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_japan") as Texture2D; 
			_languageCheck = 2;
			break;
		case 3 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_chi") as Texture2D; 
			_languageCheck = 3;
			break;
		}
		// Each On/Off pair acts as a radio button where the focus texture marks the active choice;
		// for example, Music 1 highlights Off and shows On as normal.
		if(PlayerPrefs.GetInt("Music") == 1) // 음악 기본 셋팅 bool형으로 작동; 
		{
			MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
			MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
		
		}
		else if(PlayerPrefs.GetInt("Music") == 0) // 음악 기본 셋팅 bool형으로 작동; 
		{
			MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
			MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
		}
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
			SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
			
		}
		else if(PlayerPrefs.GetInt("Sound") == 0)
		{
			SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
			SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
		}

		// Plays only after Awake has set the volume, so a muted setting starts silent.
		BGM.audio.Play ();
	}

	/// <summary>
	/// Press and release can both fire in one frame; press runs first so the ray is stored before
	/// MouseUpCheck reuses it.
	/// </summary>
	void Update () {
		if(_optionControl)
		{
			if(Input.GetMouseButtonDown(0))
			{
				MouseDownCheck();
			}
			if(Input.GetMouseButtonUp(0))
			{
				MouseUpCheck();
			}
		}
	}

	//---------------Option UI MouseDown-----------------------

	void MouseDownCheck()
	{
		// Stores the ray and hit in TitleManager's static fields so MouseUpCheck can raycast the
		// same ray on release.
		TitleManager.ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(TitleManager.ray, out TitleManager.hit))
		{
			// Buttons are matched by GameObject name, so renaming one in the scene stops its case
			// from firing. A press only gives visual feedback, and nothing is saved until release.
			switch(TitleManager.hit.transform.name)
			{
			case "Option_Music_On":  MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
				MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
				break;
				
			case "Option_Music_Off": MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
				MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
				break;
				
			case "Option_Sound_On":  SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
				SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
				break;
				
			case "Option_Sound_Off": SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
				SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
				break;
				
			case "Option_Language_Left":  LanguagePrev.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_prev_focus") as Texture2D;
				break;
				
			case "Option_Language_Right":  LanguageNext.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_next_focus") as Texture2D;
				break;
				
			case "Option_Credit":  Credit.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_credit_focus") as Texture2D;
				break;
				
			case "Option_Save":  Save.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_save_focus") as Texture2D;
				break;
			}
		}
	}
   
	//---------------Option UI--------------------
	void MouseUpCheck()
	{
		// Raycasts the ray saved at press rather than a new one from the release point, so the
		// button acted on is the one under the pointer when it was pressed.
		if(Physics.Raycast(TitleManager.ray, out TitleManager.hit))
		{
			switch(TitleManager.hit.transform.name)
			{
			// The pressed button already got its focus texture on press, so release resets the
			// partner, saves Music 0 and restores full volume; the Off case mirrors this with
			// Music 1 and silence.
			case "Option_Music_On":  MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				PlayerPrefs.SetInt("Music", 0);
				BGM.audio.volume = 1;
				break;
				
			case "Option_Music_Off": MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				PlayerPrefs.SetInt("Music", 1);
				BGM.audio.volume = 0;
				break;
				
			// Sound only updates the stored flag and the textures; unlike Music, there is no audio
			// source here to adjust.
			case "Option_Sound_On": PlayerPrefs.SetInt("Sound", 0);
				SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				break;
				
			case "Option_Sound_Off": PlayerPrefs.SetInt("Sound", 1);
				SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				break;
				
			case "Option_Language_Left": LanguagePrev.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_prev_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				// Steps back with wrap-around, so 0 goes to 3 and 2 goes to 1. The index and the
				// saved value change together, so Start restores the same language next time.
				switch(_languageCheck)
				{
				case 0 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_chi") as Texture2D; 
					_languageCheck = 3;	PlayerPrefs.SetInt("Language", 3);
					break;
				case 1 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_english") as Texture2D; 
					_languageCheck = 0;	PlayerPrefs.SetInt("Language", 0);
					break;
				case 2 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_korea") as Texture2D; 
					_languageCheck = 1; PlayerPrefs.SetInt("Language", 1);
					break;
				case 3 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_japan") as Texture2D; 
					_languageCheck = 2; PlayerPrefs.SetInt("Language", 2);
					break;
				}
				break;
				
			case "Option_Language_Right": LanguageNext.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_next_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				// Steps forward with wrap-around, so 3 returns to 0.
				switch(_languageCheck)
				{
				case 0 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_korea") as Texture2D; 
					_languageCheck = 1; PlayerPrefs.SetInt("Language", 1);
					break;
				case 1 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_japan") as Texture2D; 
					_languageCheck = 2; PlayerPrefs.SetInt("Language", 2);
					break;
				case 2 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_chi") as Texture2D; 
					_languageCheck = 3; PlayerPrefs.SetInt("Language", 3);
					break;
				case 3 : Language.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_english") as Texture2D; 
					_languageCheck = 0; PlayerPrefs.SetInt("Language", 0);
					break;
				}
				break;
				
			case "Option_Credit":  Credit.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_credit_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				// Starts the credit fade-in; the credit's collider is enabled only after the fade
				// ends, so it cannot be dismissed halfway.
				CallCreditAni();
				break;
				
			// Clicking the visible credit hides it at once by making it transparent and disabling
			// its collider, so it stays unclickable until the next fade.
			case "Credit": _credit.collider.enabled = false;
				_credit.renderer.material.color = new Color(1,1,1,0);
				break;
				
			case "Option_Save":  Save.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_save_nor") as Texture2D;
				SoundController.PlaySound(SoundController.UI_Button1);
				// Clears _optionControl before setting TitleManager._titleControl, so from the
				// next frame only the title screen handles clicks.
				_optionControl = false;
				TitleManager._titleControl = true;
				CallExitOption();
				break;

			}
		}
	}

	void CallCreditAni()
	{
		StartCoroutine(CreditAni ());
	}

	IEnumerator CreditAni()
	{
		// Alpha rises 0.0, 0.1, … 1.0 over eleven steps of 0.1 s, about 1.1 s in all.
		for(int a = 0; a < 11; a ++)
		{
			_credit.renderer.material.color = new Color(1,1,1,0.1f*a);
			yield return new WaitForSeconds(0.1f);
		}
		_credit.collider.enabled = true;
	}

	void CallOption()
	{
		// Moves the backdrop to the Alpha position and shows it with its collider enabled.
		_alphaBG.transform.position = Alpha;
		_alphaBG.renderer.enabled = true;
		_alphaBG.collider.enabled = true;
		// Needs at least ten children, because GetChild throws for an index past the last one; any
		// children beyond the tenth are left unchanged.
		for(int a = 0; a < 10; a++)
		{
			transform.GetChild(a).collider.enabled = true;
			transform.GetChild(a).renderer.enabled = true;
		}
	}

	void CallExitOption()
	{
		// Mirror of CallOption, except that the backdrop's position stays where CallOption put it.
		_alphaBG.renderer.enabled = false;
		_alphaBG.collider.enabled = false;
		for(int a = 0; a < 10; a++)
		{
			transform.GetChild(a).collider.enabled = false;
			transform.GetChild(a).renderer.enabled = false;
		}
		Debug.Log ("CallTitle");
	}

	//------Effect--------
	IEnumerator ClickEffect()
	{
		// Moves the particle object to ScreenPos x and y while keeping its own depth, then emits
		// for half a second.
		_clickEffect.transform.position = new Vector3(
			ScreenPos.x, ScreenPos.y, _clickEffect.transform.position.z);
		_clickEffect.particleEmitter.emit = true;
		yield return new WaitForSeconds (0.5f);
		_clickEffect.particleEmitter.emit = false;
	}
	IEnumerator ClickEffect2()
	{
		// Same as ClickEffect, but for the second particle object.
		_clickEffect2.transform.position = new Vector3(
			ScreenPos.x, ScreenPos.y, _clickEffect2.transform.position.z);
		_clickEffect2.particleEmitter.emit = true;
		yield return new WaitForSeconds (0.5f);
		_clickEffect2.particleEmitter.emit = false;
	}
}
