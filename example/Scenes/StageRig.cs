// Scene table: the parts that every walking stage (StagePrologue, Stage1 to Stage11) shares: the camera and the
// managers (with the 16:9 screen aspect on the camera), the hero rig, the bag and inventory, the hint popup, the
// options overlay, the collection and the weather panel; and the parental gate, which only Stage3 carries.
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
		Resolution aspect = camera.AddComponent<Resolution>();
		aspect.nPerWidth = 16;
		aspect.nPerHeight = 9;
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
		option.OptionBG = Hidden("UI_OptionBG");
		option.MusicOn = Child(option.OptionBG, "UI_Option_Music_On");
		option.MusicOff = Child(option.OptionBG, "UI_Option_Music_Off");
		option.SoundOn = Child(option.OptionBG, "UI_Option_Sound_On");
		option.SoundOff = Child(option.OptionBG, "UI_Option_Sound_Off");
		option.Exit = Child(option.OptionBG, "UI_OptionExit");
		option.Resume = Child(option.OptionBG, "UI_OptionResume");
		// The panel, carrying its six buttons, lies in front of the dim plate that ShowOptionMenu shows at z -27.9.
		Depth(option.OptionBG, -28);
		option.OptionTab = Obj("UI_OptionTab");
		option.OptionBtn = Obj("UI_Option");
		option.OptionBox = Obj("UI_OptionBox");
		option.OptionOpen = Obj("UI_OptionPrev");
		option.bgmTarget = option.bgmTarget2 = option.bgmTarget3 = Obj("BGM");
		// The panel and its six buttons start closed.
		foreach (GameObject button in new[] { option.MusicOn, option.MusicOff, option.SoundOn, option.SoundOff, option.Exit, option.Resume })
		{
			button.renderer.enabled = false;
			button.collider.enabled = false;
		}
		return option;
	}

	/// <summary>Bag, inventory, hint button and popup, options, collection and weather panel of a stage.</summary>
	static void StageUI()
	{
		Add<UI_Bag>("Bag", "Bag");
		Add<UI_Inven>("Inven", "Inven");
		Add<UI_Hint>("UI_Hint", "Hint");
		HintPopUp();
		Options();
		Collection();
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

	/// <summary>The hint popup on "UI_HintPopUpBg2" (UI_testPopUp1 opens and closes it, UI_HintControl pages it). It
	/// starts closed: its dim plate hidden, the popup and its buttons without colliders. The plate covers the whole
	/// field when shown, and the popup lies in front of it, so only the popup takes taps while it is open.</summary>
	static void HintPopUp()
	{
		UI_testPopUp1 popUp = Add<UI_testPopUp1>("UI_HintPopUpBg2");
		popUp.BG = Obj("UI_HintBG");
		popUp.Next = Obj("UI_HintNext");
		popUp.Prev = Obj("UI_HintPrev");
		popUp.Exit = Obj("UI_HintClose");
		popUp.Shadow = Obj("UI_HintShadow");
		popUp.Shadow.renderer.enabled = false;
		foreach (GameObject part in new[] { popUp.gameObject, popUp.BG, popUp.Next, popUp.Prev, popUp.Exit, popUp.Shadow })
		{
			Vector3 spot = part.transform.position;
			part.transform.position = new Vector3(spot.x, spot.y, -25);
		}
		foreach (GameObject button in new[] { popUp.gameObject, popUp.Next, popUp.Prev, popUp.Exit })
			button.collider.enabled = false;
		popUp.BlackBG = Hidden("UI_HintBlackBG");
		popUp.BlackBG.transform.position = new Vector3(0, 0, -20);
		popUp.BlackBG.transform.localScale = new Vector3(200, 200, 1);
		popUp.gameObject.AddComponent<UI_HintControl>();
	}

	/// <summary>The parental gate on "ParentalGate" (Stage3 only: the store's Purchase objects are there, and the gate's
	/// right/wrong sounds are loaded in stage 3 alone among the walking stages), shown only when sent ShowParentalGate: four weather pictures
	/// (the snow one is right), each in a box (a bare holder) that it reshuffles, a cancel button, its panel, dim
	/// plate and text, all hidden at the start. A full pass sends PurchaseShow to the hero model "Onule"; nothing here answers it.</summary>
	static void ParentalGateRig()
	{
		ParentalGate gate = Add<ParentalGate>("ParentalGate");
		gate.ParentalGateBG = Hidden("ParentalGateBG");
		gate.BlackBG = Hidden("ParentalGateBlackBG");
		gate.ParentalGateCancel = Hidden("ParentalGateCancel");
		GameObject[] icons = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject box = Hidden("ParentalGateIconBox" + (i + 1));
			icons[i] = Child(box, "ParentalGateIcon" + (i + 1));
			icons[i].transform.position = box.transform.position;
			icons[i].renderer.enabled = false;
			icons[i].collider.enabled = false;
		}
		gate.ParentalGateIcon1 = icons[0];
		gate.ParentalGateIcon2 = icons[1];
		gate.ParentalGateIcon3 = icons[2];
		gate.ParentalGateIcon4 = icons[3];
		Hidden("ParentalGateText");
		Hidden("ParentalGateText_E");
	}
}
