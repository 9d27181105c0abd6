// Scene table: StageReturn, the story of the way home told in pictures, and the talk parts the last stages share.
using UnityEngine;

public static partial class SceneTable
{
	static void StageReturn()
	{
		MainCamera("Main Camera");
		GameObject story = Obj("StageController");
		story.AddComponent<StageController>();
		story.AddComponent<SaveAndLoad>();
		Obj("ReturnBG1");
		Hidden("ReturnBG2");
		Obj("LogoBlack");
		TalkOverlay();
		foreach (string speaker in new[] { "Onule", "Father", "Dragon", "Lotus" })
			Hidden("Talk_" + speaker + "Touch");
		HiddenTalkTexts("OnuleText", 7);
		HiddenTalkTexts("FatherText", 2);
		HiddenTalkTexts("DragonText", 1);
		HiddenTalkTexts("LotusText", 1);
	}

	/// <summary>The hidden talk overlay (dim plate and text plate), the exclamation mark and the loading picture.</summary>
	static void TalkOverlay()
	{
		Hidden("AlphaBlackBG70Per");
		Hidden("UI_TextBG");
		Hidden("Loading");
		Obj("Exclamation mark");
	}

	/// <summary>Hidden talk lines Talk_{,E_,J_,C_}NAME1..count, one set for each saved language.</summary>
	static void HiddenTalkTexts(string name, int count)
	{
		foreach (string language in new[] { "E_", "", "J_", "C_" })
			for (int i = 1; i <= count; i++)
				Hidden("Talk_" + language + name + i);
	}
}
