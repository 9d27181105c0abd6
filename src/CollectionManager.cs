/*
 * Runs a collection screen made of scene objects that each have a renderer and a collider: twenty
 * item tiles, a panel, an info pane with picture, title and text, two close buttons and a dimming
 * backdrop. Start finds every object by name once. After that the code shows and hides objects by
 * switching their renderer and collider on or off, and changes their look by assigning textures
 * loaded from Resources. While the static _invMenu flag is true, Update sends left-button presses
 * to MouseDownCheck and releases to MouseUpCheck. Picking a tile fills and opens the info pane
 * over the panel; one close button hides only the pane, the other the whole panel.
 */
using UnityEngine;

public class CollectionManager : MonoBehaviour {

	/// <summary>
	/// Tiles in slot order: index i holds the object named Collection_(i+1), so Item[0] is
	/// Collection_1 and Item[19] is Collection_20.
	/// </summary>
	GameObject[] Item;
	GameObject Inv;
	GameObject InfoBG;
	GameObject Info;
	GameObject InfoName;
	GameObject InfoClose;
	GameObject InvClose;
	/// <summary>
	/// Dimming backdrop shared by the panel and the info pane; the two layers move it between
	/// Alpha1 and Alpha2 rather than each having their own.
	/// </summary>
	GameObject _alphaBG;
	GameObject subCamera;
	GameObject InfoText;

	/// <summary>
	/// Gate for all click handling in Update. It is public and static, so other classes can read or
	/// set it. Start resets it to false, ShowCollectionInv sets it and HideCollectionInv clears it.
	/// </summary>
	public static bool _invMenu;

	/// <summary>
	/// Scratch values for MouseDownCheck, kept as fields; hit is only read inside that method,
	/// while MouseUpCheck reads StageManager.hit instead.
	/// </summary>
	Ray ray;
	RaycastHit hit;
	Vector3 ScreenPos;

	/// <summary>
	/// Two backdrop positions that differ only in z, by one unit (-27.9 versus -28.9). The panel
	/// uses Alpha1 and the info pane Alpha2, so the same backdrop sits at a different depth for
	/// each layer.
	/// </summary>
	Vector3 Alpha1;
	Vector3 Alpha2;

	// Use this for initialization
	void Start () {
		// Looks up each UI object once, so each must exist and be active when Start runs.
		// GameObject.Find skips inactive objects and returns null, and any later renderer or
		// collider access on a null entry throws.
		Item = new GameObject[20];
		// These names must match the scene objects exactly. The same strings are case labels in
		// both switches below, so a rename has to change every place.
		Inv = GameObject.Find("Collection_Inv");
		Info = GameObject.Find("Item_Info");
		InfoBG = GameObject.Find("Item_InfoBG");
		InfoName = GameObject.Find("Item_InfoName");
		InvClose = GameObject.Find("Collection_Close");
		InfoClose = GameObject.Find("ItemInfo_Close");
		_alphaBG = GameObject.Find("AlphaBlackBG70Per");
		InfoText = GameObject.Find("Item_InfoText");

		Alpha1 = new Vector3 (-6, 3, -27.9f);
		Alpha2 = new Vector3 (-6, 3, -28.9f);
		subCamera = GameObject.Find("Camera");

		// The name is built from i+1 because the scene numbering starts at 1: i = 4 finds
		// Collection_5.
		for (int i = 0; i < 20; i++) {
			Item[i] = GameObject.Find("Collection_"+(i+1));
		}
		// Starts closed, so clicks are ignored until ShowCollectionInv opens the panel.
		_invMenu = false;
	}
	/// <summary>
	/// Press and release are checked independently. If both happen in the same frame,
	/// MouseDownCheck runs first and MouseUpCheck right after it.
	/// </summary>
	void Update () {
		if (_invMenu) {
				if (Input.GetMouseButtonDown (0)) 
					MouseDownCheck ();
				if (Input.GetMouseButtonUp (0))
					MouseUpCheck ();
			}
	}

	/// <summary>
	/// Press handler: it only gives the pressed tile or close button its focus texture. Nothing
	/// else changes until the release, when MouseUpCheck puts the normal texture back and performs
	/// the action.
	/// </summary>
	void MouseDownCheck() {
		ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		ScreenPos = Camera.mainCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));
		// Physics.Raycast returns the nearest enabled collider on the ray. Tiles that are hidden
		// have their colliders off and cannot be pressed. If the ray hits nothing, the method does
		// nothing.
		if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
			// Matching on the hit object's name ties this switch to the scene naming. Names not
			// listed, such as the backdrop or the info pane parts, match no case and have no
			// effect.
			switch(hit.transform.name)
			{
			// Each case writes to the slot that matches its name, Collection_N into Item[N-1],
			// using a path that ends in _focus. The same stem with _nor is restored in
			// MouseUpCheck.
			case "Collection_1":
				Item[0].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/goggle_focus") as Texture2D;
				break;
			case "Collection_2":
				Item[1].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/dendelion_focus") as Texture2D;
				break;
			case "Collection_3":
				Item[2].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/gun_focus") as Texture2D;
				break;
			case "Collection_4":
				Item[3].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/hermitcrab_focus") as Texture2D;
				break;
			case "Collection_5":
				Item[4].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/crab_focus") as Texture2D;
				break;
			case "Collection_6":
				Item[5].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/dagger_focus") as Texture2D;
				break;
			case "Collection_7":
				Item[6].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/bellflower_focus") as Texture2D;
				break;
			case "Collection_8":
				Item[7].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/stone_focus") as Texture2D;
				break;
			case "Collection_9":
				Item[8].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/seashel_focus") as Texture2D;
				break;
			case "Collection_10":
				Item[9].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/hammer_focus") as Texture2D;
				break;
			case "Collection_11":
				Item[10].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/gloves_focus") as Texture2D;
				break;
			case "Collection_12":
				Item[11].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/cap_focus") as Texture2D;
				break;
			case "Collection_13":
				Item[12].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/shoes_focus") as Texture2D;
				break;
			case "Collection_14":
				Item[13].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/starfish_focus") as Texture2D;
				break;
			case "Collection_15":
				Item[14].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/bamboo_01_focus") as Texture2D;
				break;
			case "Collection_16":
				Item[15].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/rose_focus") as Texture2D;
				break;
			case "Collection_17":
				Item[16].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/onion_focus") as Texture2D;
				break;
			case "Collection_18":
				Item[17].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/saddle_focus") as Texture2D;
				break;
			case "Collection_19":
				Item[18].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/trumpetshell_01_focus") as Texture2D;
				break;
			case "Collection_20":
				Item[19].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/showman_focus") as Texture2D;
				break;
			// Both close buttons share one focus texture path; the case only decides which button
			// receives it.
			case "Collection_Close":
				InvClose.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/btn_close_66x66_focus") as Texture2D;
				break;
			case "ItemInfo_Close":
				InfoClose.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/btn_close_66x66_focus") as Texture2D;
				break;
			}
		}
	}

	/// <summary>
	/// Release handler. It switches on the name in StageManager.hit, not on the hit stored by
	/// MouseDownCheck. The object that acts is therefore set by that class's value at release time,
	/// not by where the press landed.
	/// </summary>
	void MouseUpCheck() {
		switch (StageManager.hit.transform.name)
		{
		#region ---------------------------------------------GOGGLE------------------------------------
		// Every tile case runs the same steps in this order: click sound, picture img_N and title
		// txt_N for the pane, text texture chosen by language, normal texture back on the tile,
		// ShowInfoMenu, and last BGMChanger with the InfoText transform and that tile's
		// VoiceSource entry.
		case "Collection_1":
			SoundController.PlaySound(SoundController.UI_Button1);
				// Info takes the picture and InfoName the title; both are chosen only by the slot
				// number N.
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_1") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_1") as Texture2D;
				// The Language preference picks the text texture: 1 loads the itxt file, while 0,
				// 2 and 3 all load the etxt file. PlayerPrefs.GetInt returns 0 when the key is
				// missing, so that case uses etxt too. Any other value matches no case and leaves
				// InfoText with the texture it already had, for example the previous tile's text.
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_01") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_01") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_01") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_01") as Texture2D;
					break;
				}
				// Undoes the focus look set in MouseDownCheck; the stems match, for example
				// goggle_focus becomes goggle_nor.
				Item[0].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/goggle_nor") as Texture2D;
				// The pane's three textures are assigned first and the pane is made visible
				// afterwards.
				ShowInfoMenu ();
                // Runs after ShowInfoMenu, so the InfoText renderer is already enabled when its
                // transform is passed.
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_goggle);
			break;
#endregion
		#region -----------------------------------DANDELION-------------------------------------------
		// Same steps as Collection_1 for slot 2. The text file uses two digits (etxt_02), but the
		// picture and title use one (img_2, txt_2).
		case "Collection_2":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_2") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_2") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_02") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_02") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_02") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_02") as Texture2D;
					break;
				}
				Item[1].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/dendelion_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_dazy);
			break;
#endregion
		#region -----------------------------------SPRAY GUN-------------------------------------------
		case "Collection_3":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_3") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_3") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_03") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_03") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_03") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_03") as Texture2D;
					break;
				}
				Item[2].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/gun_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_spray);
			break;
#endregion
		#region -----------------------------------HERMIT CRAB-----------------------------------------
		// From here on the cases differ only in N, the tile index N-1, the texture stems and the
		// VoiceSource entry.
		case "Collection_4":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_4") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_4") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_04") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_04") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_04") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_04") as Texture2D;
					break;
				}
				Item[3].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/hermitcrab_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_hermit_crab);
			break;
#endregion
		#region --------------------------------------CRAB---------------------------------------------
		case "Collection_5":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_5") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_5") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_05") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_05") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_05") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_05") as Texture2D;
					break;
				}
				Item[4].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/crab_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_crab);
			break;
#endregion
		#region --------------------------------------DAGGER-------------------------------------------
		case "Collection_6":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_6") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_6") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_06") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_06") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_06") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_06") as Texture2D;
					break;
				}
				Item[5].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/dagger_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_light_dagger);
			break;
#endregion
		#region -------------------------------------BELL FLOWER---------------------------------------
		case "Collection_7":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_7") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_7") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_07") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_07") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_07") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_07") as Texture2D;
					break;
				}
				Item[6].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/bellflower_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_bell_flower);
			break;
#endregion
		#region ---------------------------------------STONE-------------------------------------------
		case "Collection_8":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_8") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_8") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_08") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_08") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_08") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_08") as Texture2D;
					break;
				}
				Item[7].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/stone_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_pebble);
			break;
#endregion
		#region ---------------------------------------SEA SHELL---------------------------------------
		case "Collection_9":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_9") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_9") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_09") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_09") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_09") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_09") as Texture2D;
					break;
				}
				Item[8].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/seashel_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_sea_shell);
			break;
#endregion
		#region ---------------------------------------HAMMER------------------------------------------
		// From slot 10 on, all file numbers have two digits, for example img_10, txt_10 and
		// etxt_10.
		case "Collection_10":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_10") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_10") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_10") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_10") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_10") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_10") as Texture2D;
					break;
				}
				Item[9].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/hammer_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_thor_hammer);
			break;
#endregion
		#region ----------------------------------------GLOVES-----------------------------------------
		case "Collection_11":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_11") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_11") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_11") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_11") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_11") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_11") as Texture2D;
					break;
				}
				Item[10].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/gloves_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_gloves);
			break;
#endregion
		#region -----------------------------------------HAT-------------------------------------------
		case "Collection_12":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_12") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_12") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_12") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_12") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_12") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_12") as Texture2D;
					break;
				}
				Item[11].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/cap_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_hat);
			break;
#endregion
		#region -----------------------------------------SHOES-----------------------------------------
		case "Collection_13":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_13") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_13") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_13") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_13") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_13") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_13") as Texture2D;
					break;
				}
				Item[12].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/shoes_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_snowshoes);
			break;
#endregion
		#region -------------------------------------STAR FISH-----------------------------------------
		case "Collection_14":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_14") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_14") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_14") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_14") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_14") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_14") as Texture2D;
					break;
				}
				Item[13].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/starfish_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_starfish);
			break;
#endregion
		#region -----------------------------------BAMBOO----------------------------------------------
		case "Collection_15":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_15") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_15") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_15") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_15") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_15") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_15") as Texture2D;
					break;
				}
				Item[14].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/bamboo_01_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_bamboo);
			break;
#endregion
		#region ---------------------------------ROSE--------------------------------------------------
		case "Collection_16":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_16") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_16") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_16") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_16") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_16") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_16") as Texture2D;
					break;
				}
				Item[15].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/rose_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_rose);
			break;
#endregion
		#region -------------------------------------ONION---------------------------------------------
		case "Collection_17":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_17") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_17") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_17") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_17") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_17") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_17") as Texture2D;
					break;
				}
				Item[16].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/onion_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_garlic);
			break;
#endregion
		#region -------------------------------------SADDLE------------------------------------------
		case "Collection_18":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_18") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_18") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_18") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_18") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_18") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_18") as Texture2D;
					break;
				}
				Item[17].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/saddle_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_saddle);
			break;
#endregion
		#region ----------------------------------------SHELL----------------------------------------
		case "Collection_19":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_19") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_19") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_19") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_19") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_19") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_19") as Texture2D;
					break;
				}
				Item[18].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/trumpetshell_01_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_trumpet_shell);
			break;
#endregion
		#region ---------------------------------------SNOWMAN-------------------------------------------
		case "Collection_20":
			SoundController.PlaySound(SoundController.UI_Button1);
				Info.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/img_20") as Texture2D;
				InfoName.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/txt_20") as Texture2D;
				switch(PlayerPrefs.GetInt("Language"))
				{
				case 0: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_20") as Texture2D;
					break;
				case 1: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/itxt_20") as Texture2D;
					break;
				case 2: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_20") as Texture2D;
					break;
				case 3: InfoText.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/Text/etxt_20") as Texture2D;
					break;
				}
				// Last slot, Item[19]. Start, ShowCollectionInv and HideCollectionInv all loop to
				// index 19, so adding a tile would need changes there and in both switches.
				Item[19].renderer.material.mainTexture = Resources.Load ("Texture/UI/v0.1/Item/showman_nor") as Texture2D;
				ShowInfoMenu ();
                SoundController.BGMChanger(InfoText.transform, VoiceSource.desc_snowman);
			break;
#endregion
		#region ---------------------------------CLOSE BUTTONS-----------------------------------------
		// Closes the panel. The button's normal texture is set back before the button is hidden
		// with the rest, so it looks normal the next time the panel opens.
		case "Collection_Close":
			SoundController.PlaySound(SoundController.UI_Button1);
				InvClose.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/btn_close_66x66_nor") as Texture2D;	
				HideCollectionInv ();
			break;
		// Closes only the info pane. The panel under it stays open and _invMenu stays true, so the
		// tiles can still be clicked.
		case "ItemInfo_Close":
			SoundController.PlaySound(SoundController.UI_Button1);
				InfoClose.renderer.material.mainTexture = Resources.Load ("Texture/UI/Collection/btn_close_66x66_nor") as Texture2D;
				HideInfoMenu ();
			break;
#endregion
		}
	}

	/// <summary>
	/// Opens the panel: it refreshes the saved collection flags, sets _invMenu, puts the backdrop
	/// at Alpha1, shows each collected tile, then shows the panel and its close button.
	/// </summary>
	void ShowCollectionInv()
	{
        // LoadItem runs before the loop, so the flags read below come from this load.
        SaveAndLoad.Instance.LoadItem();
		_invMenu = true;
		_alphaBG.transform.position = Alpha1;
		_alphaBG.renderer.enabled = true;
		_alphaBG.collider.enabled = true;
		// Only a flag of exactly 1 reveals a tile; for example CollectionItem[2] == 1 shows
		// Collection_3. Tiles with any other flag are not touched here and keep their current
		// renderer and collider state.
		for (int i = 0; i < 20; i++) {
            if (SaveAndLoad.Instance.CollectionItem[i] == 1)
			{
				Item[i].renderer.enabled = true;
				Item[i].collider.enabled = true;
			}
		}
		Inv.renderer.enabled = true;
		Inv.collider.enabled = true;
		InvClose.renderer.enabled = true;
		InvClose.collider.enabled = true;
	}
	/// <summary>
	/// Closes the panel. Clearing _invMenu makes Update ignore clicks, and the backdrop, all twenty
	/// tiles, the panel and its close button are switched off. The info pane objects are not
	/// changed here.
	/// </summary>
	void HideCollectionInv()
	{
		_invMenu = false;
		_alphaBG.renderer.enabled = false;
		_alphaBG.collider.enabled = false;
		// This loop hides every slot, collected or not, so the next ShowCollectionInv starts from
		// all tiles hidden.
		for (int i = 0; i < 20; i++) {
				Item[i].renderer.enabled = false;
				Item[i].collider.enabled = false;
		}
		Inv.renderer.enabled = false;
		Inv.collider.enabled = false;
		InvClose.renderer.enabled = false;
		InvClose.collider.enabled = false;
	}
	/// <summary>
	/// Opens the info pane over the panel. It moves the backdrop to Alpha2 and enables it, then
	/// turns on the picture, background, close button and title together with their colliders.
	/// </summary>
	void ShowInfoMenu()
	{
		_alphaBG.transform.position = Alpha2;
		_alphaBG.renderer.enabled = true;
		_alphaBG.collider.enabled = true;
		Info.renderer.enabled = true;
		Info.collider.enabled = true;
		InfoBG.renderer.enabled = true;
		InfoBG.collider.enabled = true;
		InfoClose.renderer.enabled = true;
		InfoClose.collider.enabled = true;
		InfoName.renderer.enabled = true;
		InfoName.collider.enabled = true;
		// InfoText only has its renderer switched; this class never changes that object's
		// collider.
		InfoText.renderer.enabled = true;
	}
	/// <summary>
	/// Closes the info pane and moves the backdrop back to Alpha1 for the panel. The backdrop stays
	/// enabled because the panel is still open beneath it.
	/// </summary>
	void HideInfoMenu()
	{
		_alphaBG.transform.position = Alpha1;
		Info.renderer.enabled = false;
		Info.collider.enabled = false;
		InfoBG.renderer.enabled = false;
		InfoBG.collider.enabled = false;
		InfoClose.renderer.enabled = false;
		InfoClose.collider.enabled = false;
		InfoName.renderer.enabled = false;
		InfoName.collider.enabled = false;
		// As in ShowInfoMenu, only the InfoText renderer is switched.
		InfoText.renderer.enabled = false;
	}
}
