// Scene table: Stage13, the hall of words: the hero walks in, plays three rounds of the word game and meets the parents.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage13()
	{
		StageManager manager = Managers("StageManager", 14);
		manager.gameObject.AddComponent<Stage13TextControl>();
		manager.gameObject.AddComponent<WordGame2>();
		GameObject box = Obj("OnuleBox", "OnuleBox");
		Child(box, "Onule", "Onule");
		// The hero starts off the screen's left edge and walks in to the middle.
		box.transform.position = new Vector3(-9f, -2.053f, -8f);
		Stage13Interaction stage = box.AddComponent<Stage13Interaction>();
		TalkOverlay();
		stage.AlphaBlack = Obj("AlphaBlackBG70Per");
		stage.TextBG = Obj("UI_TextBG");
		stage.SpotLight1 = Hidden("SpotLight");
		stage.SpotLight1.AddComponent<SpotLight01>();
		stage.SpotLight2 = Hidden("SpotLight2");
		stage.SpotLight2.AddComponent<SpotLight02>();
		stage.Father = Transparent("Father");
		stage.Mother = Transparent("Mother");
		Transparent("MeetParent");
		Hidden("LogoBlack");
		Hidden("WordGameBG");
		for (int i = 1; i <= 20; i++)
		{
			Hidden("Word_" + i);
			Hidden("String_" + i);
		}
		foreach (string speaker in new[] { "Voice", "Onule", "Mother", "Father" })
		{
			TalkPart("Talk_" + speaker);
			TalkPart("Talk_" + speaker + "Touch");
		}
		HiddenTalkTexts("VoiceText", 3);
		HiddenTalkTexts("OnuleText", 2);
		HiddenTalkTexts("MotherText", 3);
		HiddenTalkTexts("FatherText", 1);
	}
}
