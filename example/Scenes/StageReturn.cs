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
			TalkPart("Talk_" + speaker + "Touch");
		HiddenTalkTexts("OnuleText", 7);
		HiddenTalkTexts("FatherText", 2);
		HiddenTalkTexts("DragonText", 1);
		HiddenTalkTexts("LotusText", 1);
	}
}
