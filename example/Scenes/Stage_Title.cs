// Scene table: Stage_Title, the title screen: new game with its overwrite warning, the saved-progress map, the
// options panel, the item collection and the privacy link.
// Depths follow the dim plate "AlphaBlackBG70Per", a full-screen plate that blocks what lies behind it: the scripts
// put it at z -3 under the options panel, at -27.9 under the collection and at -28.9 under an item's detail panel,
// so the panel that goes with each depth lies in front of it.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage_Title()
	{
		// The camera carries the sound, voice and save scripts; StageManager (Stage 0) is there because the
		// collection reads its taps from StageManager.hit.
		Managers("StageManager", 0);
		TitleManager title = Add<TitleManager>("TitleManager");
		title.NewGame = Obj("New Game");
		title.Saved = Obj("Saved");
		title.Item = Obj("Item");
		title.Option = Obj("Option");
		Obj("Title");
		Obj("PrivacyPolicy");
		Hidden("Logo");
		Hidden("LogoBlack");
		// The dim plate and the loading picture span the screen in front of the buttons; the warning lies in front of
		// the plate, the loading picture in front of all.
		DimPlate();
		Span(Hidden("Loading"), -31);
		foreach (string name in new[] { "SaveWarningBG", "SaveWarningYes", "SaveWarningNo", "SaveWarningText", "SaveWarningText_E" })
			Depth(Hidden(name), -30);

		// The map fades in from clear over the whole screen, in front of the buttons, its own buttons in front of it;
		// its entries take taps only once opened, their unlock marks show only then.
		Span(FadedOut("Map"), -1);
		Depth(Hidden("Map_Exit"), -2);
		for (int i = 1; i <= 17; i++)
		{
			Depth(Obj("Stage" + i), -2).collider.enabled = false;
			Obj("Stage" + i + "_Unlock").renderer.enabled = false;
		}

		TitleOptions();
		Collection();
	}

	/// <summary>The options panel on "Option_Stage": its ten buttons start hidden, the credits picture clear.</summary>
	static void TitleOptions()
	{
		TitleOptionManager option = Add<TitleOptionManager>("Option_Stage");
		GameObject panel = option.gameObject;
		option.BG = Child(panel, "Option_BG");
		option.MusicOn = Child(panel, "Option_Music_On");
		option.MusicOff = Child(panel, "Option_Music_Off");
		option.SoundOn = Child(panel, "Option_Sound_On");
		option.SoundOff = Child(panel, "Option_Sound_Off");
		option.Language = Child(panel, "Option_Language");
		option.LanguagePrev = Child(panel, "Option_Language_Left");
		option.LanguageNext = Child(panel, "Option_Language_Right");
		option.Credit = Child(panel, "Option_Credit");
		option.Save = Child(panel, "Option_Save");
		for (int i = 0; i < 10; i++)
		{
			panel.transform.GetChild(i).renderer.enabled = false;
			panel.transform.GetChild(i).collider.enabled = false;
		}
		Depth(panel, -5);
		option.BGM = Obj("BGM");
		Depth(FadedOut("Credit"), -6);
	}

	/// <summary>The item collection on "Collection_Inv" (the title's and each stage's): the grid, its twenty slots and the
	/// detail panel, all hidden.</summary>
	static void Collection()
	{
		Depth(Hidden("Collection_Inv"), -28.4f).AddComponent<CollectionManager>();
		for (int i = 1; i <= 20; i++)
			Depth(Hidden("Collection_" + i), -28.5f);
		Depth(Hidden("Collection_Close"), -28.5f);
		foreach (string name in new[] { "Item_Info", "Item_InfoBG", "Item_InfoName", "ItemInfo_Close", "Item_InfoText" })
			Depth(Hidden(name), -29.5f);
	}

	/// <summary>A picture that fades in: drawn but fully clear, its collider off.</summary>
	static GameObject FadedOut(string name)
	{
		GameObject go = Transparent(name);
		go.collider.enabled = false;
		return go;
	}
}
