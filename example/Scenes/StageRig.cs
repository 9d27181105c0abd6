// Scene table: the parts that every walking stage (StagePrologue, Stage1 to Stage11) shares: the camera and the
// managers, the hero rig, the bag and inventory, the hint popup, the options overlay, the collection and the
// weather panel.
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>The camera with the sound, voice and save scripts, and StageManager with its stage number on the named object.</summary>
	static StageManager Managers(string managerName, int stage)
	{
		GameObject camera = MainCamera();
		camera.AddComponent<SaveAndLoad>();
		camera.AddComponent<SoundController>();
		camera.AddComponent<VoiceSource>();
		StageManager manager = Add<StageManager>(managerName);
		manager.Stage = stage;
		return manager;
	}

	/// <summary>The hero box tagged OnuleBox with OnuleController and its model, shadows and hand bone. It starts on
	/// the play field (the walk points the code names lie within x -4..4, y -3..0, at z -8), not on a far grid spot.</summary>
	static GameObject Hero()
	{
		GameObject box = Obj("OnuleBox", "OnuleBox");
		box.transform.position = new Vector3(-1, -2, -8);
		box.AddComponent<OnuleController>();
		GameObject model = Child(box, "Onule", "Onule");
		// The model, its hand bone and the shadows have no colliders: a tap or a drop on the hero hits the box.
		foreach (GameObject part in new[] { model, Child(model, "Bip01 R Hand"), Child(box, "Onule_Shadow"), Child(box, "Onule_Shadow2") })
			part.collider.enabled = false;
		return box;
	}

	/// <summary>The GameController-tagged object with UI_ItemSelect (drag an inventory icon onto the hero or onto
	/// another icon), its _tempObjPos on the inventory's first slot. Stages 1, 3-7 and 9.</summary>
	static UI_ItemSelect ItemSelect()
	{
		UI_ItemSelect select = Add<UI_ItemSelect>("GameController", "GameController");
		select._tempObjPos = Obj("UI_InvenSlot");
		return select;
	}

	/// <summary>The options overlay on "UI_OptionTabBox", its panel's buttons and the music sources it mutes.</summary>
	static StageOption Options()
	{
		StageOption option = Add<StageOption>("UI_OptionTabBox");
		option.OptionBG = Obj("UI_OptionBG");
		option.MusicOn = Child(option.OptionBG, "UI_Option_Music_On");
		option.MusicOff = Child(option.OptionBG, "UI_Option_Music_Off");
		option.SoundOn = Child(option.OptionBG, "UI_Option_Sound_On");
		option.SoundOff = Child(option.OptionBG, "UI_Option_Sound_Off");
		option.Exit = Child(option.OptionBG, "UI_OptionExit");
		option.Resume = Child(option.OptionBG, "UI_OptionResume");
		option.OptionTab = Obj("UI_OptionTab");
		option.OptionBtn = Obj("UI_Option");
		option.OptionBox = Obj("UI_OptionBox");
		option.OptionOpen = Obj("UI_OptionPrev");
		option.bgmTarget = option.bgmTarget2 = option.bgmTarget3 = Obj("BGM");
		return option;
	}

	/// <summary>Bag, inventory, hint button and popup, options, collection and weather panel of a stage.</summary>
	static void StageUI()
	{
		Add<UI_Bag>("Bag", "Bag");
		Add<UI_Inven>("Inven", "Inven");
		Add<UI_Hint>("UI_Hint", "Hint");
		UI_testPopUp1 popUp = Add<UI_testPopUp1>("UI_HintPopUpBg2");
		popUp.BG = Obj("UI_HintBG");
		popUp.Next = Obj("UI_HintNext");
		popUp.Prev = Obj("UI_HintPrev");
		popUp.Exit = Obj("UI_HintClose");
		popUp.BlackBG = Obj("UI_HintBlackBG");
		popUp.Shadow = Obj("UI_HintShadow");
		Obj("UI_HintPopUpBg2").AddComponent<UI_HintControl>();
		Options();
		Add<CollectionManager>("Collection_Inv");
		WeatherControl weather = Add<WeatherControl>("UI_Weather");
		weather.MainWeather = Obj("UI_Weather_Main");
		// The icons are named as WeatherControl's drag compares them; the main icon is "UI_Weather_Icon_Sub6".
		weather.MainIcon = Obj("UI_Weather_Icon_Sub6");
		weather.SubIcon1 = Obj("UI_Weather_Icon_Sub1");
		weather.SubIcon2 = Obj("UI_Weather_Icon_Sub2");
		weather.SubIcon3 = Obj("UI_Weather_Icon_Sub3");
		weather.SubIcon4 = Obj("UI_Weather_Icon_Sub4");
		weather.SubIcon5 = Obj("UI_Weather_Icon_Sub5");
	}
}
