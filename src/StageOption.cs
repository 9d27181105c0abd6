/*
 * Drives the in-stage options UI. The PlayerPrefs flags "Music" and "Sound" use 1 for off and 0
 * for on. Awake applies the Music flag to three background audio sources, and Start sets the
 * on/off button textures to match. On each mouse-up, Update acts on the object stored in
 * StageManager.hit rather than casting its own ray. That covers opening or closing the options
 * menu and side tab, toggling the flags, opening the collection inventory, and returning to the
 * title scene. TextureChangeDown holds the pressed-state textures for the same controls.
 */
using UnityEngine;
using System.Collections;

public class StageOption : MonoBehaviour {

	public GameObject OptionBG;
		public GameObject MusicOn;
		public GameObject MusicOff;
		public GameObject SoundOn;
		public GameObject SoundOff;
		public GameObject Exit;
		public GameObject Resume;
		
	public GameObject OptionTab;
		public GameObject OptionBtn;
		public GameObject OptionBox;
		public GameObject OptionOpen;
	public GameObject bgmTarget;
	public GameObject bgmTarget2;
	public GameObject bgmTarget3;

	private GameObject _tab;
	private GameObject _collection;

	private GameObject _alphaBG;
	private GameObject _loading;

	/// <summary>
	/// Records which tab animation was played last. OpenTabBox flips it, and the UI_OptionPrev
	/// texture choice reads it before the flip.
	/// </summary>
	private bool _tabOpen;

	/// <summary>
	/// AlphaPos1 is set in Start and used by ShowOptionMenu as the dim backdrop's position each
	/// time the menu opens.
	/// </summary>
	private Vector3 AlphaPos1;
	private Vector3 AlphaPos2;

	void Awake () {
		// A key that was never saved reads as 0, so on first run the music plays at volume 1. A
		// stored value other than 0 or 1 leaves the volumes as they were set in the scene.
		if(PlayerPrefs.GetInt("Music") == 1) {
			bgmTarget.audio.volume = 0;
			bgmTarget2.audio.volume = 0;
			bgmTarget3.audio.volume = 0;
		}
		else if(PlayerPrefs.GetInt("Music") == 0) {
			bgmTarget.audio.volume = 1;
			bgmTarget2.audio.volume = 1;
			bgmTarget3.audio.volume = 1;
		}
	}
		
	void Start () {
		_tab = GameObject.Find("UI_OptionTab");
		_tabOpen = false;
		
		_collection = GameObject.Find("Collection_Inv");

		_alphaBG = GameObject.Find("AlphaBlackBG70Per");
		AlphaPos1 = new Vector3(-6, 3, -27.9f);
		
		_loading = GameObject.Find("Loading");

		// Within each on/off pair, the button matching the saved state gets the "focus" texture
		// and the other gets "nor".
		if(PlayerPrefs.GetInt("Music") == 1) {
			MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
			MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
		}
		else if(PlayerPrefs.GetInt("Music") == 0) {
			MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
			MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
		}

		if(PlayerPrefs.GetInt("Sound") == 1) {
			SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
			SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
		}
		else if(PlayerPrefs.GetInt("Sound") == 0) {
			SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
			SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
		}

		// Playback starts only after Awake has set the volumes, so muted music begins silent.
		bgmTarget.audio.Play();
		bgmTarget2.audio.Play();
		bgmTarget3.audio.Play();
	}
	
	/// <summary>
	/// Renderer and collider are switched together so that a hidden control also stops being a
	/// raycast target.
	/// </summary>
	void OptionHide() {
		OptionTab.renderer.enabled = false;
		OptionTab.collider.enabled = false;
		OptionOpen.renderer.enabled = false;
		OptionOpen.collider.enabled = false;
	}
	
	void OptionShow() {
		OptionTab.renderer.enabled = true;
		OptionTab.collider.enabled = true;
		OptionOpen.renderer.enabled = true;
		OptionOpen.collider.enabled = true;
	}
	
	void Update () {
		if(Input.GetMouseButtonUp(0)) {
			TextureChangeUp();
		}
	}
	
	void ShowOptionMenu() {
		_alphaBG.transform.position = AlphaPos1;
		_alphaBG.renderer.enabled = true;
		_alphaBG.collider.enabled = true;
		
		OptionBG.renderer.enabled = true;
		OptionBG.collider.enabled = true;
		
		// This loop assumes OptionBG has at least six children, because GetChild fails for an
		// index beyond the child count. Any children past the sixth are left as they are.
		for(int i=0;i < 6;i++) {
			OptionBG.transform.GetChild(i).renderer.enabled = true;
			OptionBG.transform.GetChild(i).collider.enabled = true;
		}
	}
	
	void HideOptionMenu() {
		_alphaBG.renderer.enabled = false;
		_alphaBG.collider.enabled = false;
		
		OptionBG.renderer.enabled = false;
		OptionBG.collider.enabled = false;

		for(int i=0;i < 6;i++) {
			OptionBG.transform.GetChild(i).renderer.enabled = false;
			OptionBG.transform.GetChild(i).collider.enabled = false;
		}
	}

	/// <summary>
	/// A closed tab plays "OptionTab2" and an open one plays "OptionTab". Each call therefore
	/// reverses the previous animation.
	/// </summary>
	void OpenTabBox() {
		if(!_tabOpen) {
			_tab.animation.Play("OptionTab2");
			_tabOpen = true;
		}
		else if(_tabOpen) {
			_tab.animation.Play("OptionTab");
			_tabOpen = false;
		}
	}

	void GoTitle() {
		StartCoroutine(GoTitleMenu());
	}

	/// <summary>
	/// Plays the load sound and shows the loading object, then waits 1.4 s. It then collects
	/// managed garbage and unloads unreferenced assets before switching to the title scene.
	/// </summary>
	IEnumerator GoTitleMenu() {
		SoundController.PlaySound(SoundController.StageLoad);
		
		_loading.renderer.enabled = true;
		_loading.collider.enabled = true;
		
		yield return new WaitForSeconds(1.4f);
		
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("Stage_Title");
	}
	
	/// <summary>
	/// Runs on each mouse-up. It puts the released control back to its "nor" texture where needed,
	/// then performs that control's action.
	/// </summary>
	void TextureChangeUp() {
		switch(StageManager.hit.transform.name) {
		case "UI_Option":
			OptionBtn.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_option_nor") as Texture2D;
			ShowOptionMenu();
			break;
		case "UI_OptionPrev":
			SoundController.PlaySound(SoundController.UI_Button1);
			
			// The texture is picked from the state before OpenTabBox flips it. For example, with
			// _tabOpen true the plain "btn_72x156_nor" is set, and then the tab closes.
			if(_tabOpen) {
				OptionOpen.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_72x156_nor") as Texture2D;
			}
			else if(!_tabOpen) {
				OptionOpen.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_72x156_close_nor") as Texture2D;
			}
			
			OpenTabBox();
			break;
		case "UI_OptionBox":
			OptionBox.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_box_nor") as Texture2D;
			
			// DontRequireReceiver keeps SendMessage from raising an error if nothing on
			// _collection handles ShowCollectionInv.
			_collection.SendMessage("ShowCollectionInv", SendMessageOptions.DontRequireReceiver);
			break;

		// A value of 0 means music on. Only the Off button is reset here, so the On button keeps
		// whatever texture the press step gave it.
		case "UI_Option_Music_On":
			SoundController.PlaySound(SoundController.UI_Button1);
			
			MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
			
			PlayerPrefs.SetInt("Music", 0);
			bgmTarget.audio.volume = 1;
			bgmTarget2.audio.volume = 1;
			bgmTarget3.audio.volume = 1;
			break;
		// Writing 1 mutes all three sources at once, and Awake reapplies this on the next scene
		// load.
		case "UI_Option_Music_Off":
			SoundController.PlaySound(SoundController.UI_Button1);
			
			MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
			
			PlayerPrefs.SetInt("Music", 1);
			
			bgmTarget.audio.volume = 0;
			bgmTarget2.audio.volume = 0;
			bgmTarget3.audio.volume = 0;
			break;
		// The sound cases only store the flag and update textures; they change no audio volume in
		// this class.
		case "UI_Option_Sound_On":
			PlayerPrefs.SetInt("Sound", 0);
			
			SoundController.PlaySound(SoundController.UI_Button1);
			
			SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
			break;
		case "UI_Option_Sound_Off":
			PlayerPrefs.SetInt("Sound", 1);
			
			SoundController.PlaySound(SoundController.UI_Button1);
			
			SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
			break;
		case "UI_OptionExit":
			SoundController.PlaySound(SoundController.UI_Button1);
			
			Exit.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_402x88_exit_nor") as Texture2D;
			
			GoTitle();
			break;
		case "UI_OptionResume":
			SoundController.PlaySound(SoundController.UI_Button1);
			
			Resume.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_402x88_resume_nor") as Texture2D;
			HideOptionMenu();
			break;
		}
	}
	
	/// <summary>
	/// Sets the pressed ("focus") texture for the control under StageManager.hit. For the paired
	/// on/off buttons it also resets the partner to "nor", so each pair shows exactly one focused
	/// button.
	/// </summary>
	void TextureChangeDown() {
		switch(StageManager.hit.transform.name) {
		case "UI_Option":
			OptionBtn.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_option_focus") as Texture2D;
			break;
		case "UI_OptionPrev":
			// This is the reverse of the release textures. An open tab shows the "close" focus
			// image and a closed tab shows the plain one.
			if(_tabOpen) {
				OptionOpen.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_72x156_close_focus") as Texture2D;
			}
			else if(!_tabOpen) {
				OptionOpen.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_72x156_focus") as Texture2D;
			}
			break;
			
		case "UI_OptionBox":
			OptionBox.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_box_focus") as Texture2D;
			break;

		case "UI_Option_Music_On":
			MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
			MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
			break;
		case "UI_Option_Music_Off":
			MusicOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
			MusicOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
			break;
		case "UI_Option_Sound_On":
			SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_focus") as Texture2D;
			SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_nor") as Texture2D;
			break;
		case "UI_Option_Sound_Off":
			SoundOff.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_off_focus") as Texture2D;
			SoundOn.renderer.material.mainTexture = Resources.Load("Texture/StageTitle/btn_on_nor") as Texture2D;
			break;
		case "UI_OptionExit":
			Exit.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_402x88_exit_focus") as Texture2D;
			break;
		case "UI_OptionResume":
			Resume.renderer.material.mainTexture = Resources.Load("Texture/UI/StageOption/btn_402x88_resume_focus") as Texture2D;
			break;
		}
	}
}
