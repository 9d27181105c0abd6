// Scene table: StagePrologue (stage 0), the grandmother's room. Her talk steps on taps in the saved language, she
// gives the goggles and the dagger, and "NextScene" sends the hero out to Stage1. No OnuleController here: the
// prologue walks the hero with its own clip.
using UnityEngine;

public static partial class SceneTable
{
	static void StagePrologue()
	{
		Managers("StageManager", 0);
		Add<PrologueController>("Camera");
		GameObject box = Obj("OnuleBox", "OnuleBox");
		Child(Child(box, "Onule", "Onule"), "Bip01 R Hand");
		Add<SpotLight01>("SpotLight");
		Add<SpotLight02>("SpotLight2");
		Options();
		foreach (string name in new[] { "UI_TextBG", "AlphaBlackBG70Per", "Talk_GrandMother", "Talk_GrandMotherTouch",
			"UI_Manual1", "UI_Manual2", "GrandMother", "GrandMother_idle", "GrandMother_Shadow", "Crane", "Crane_Shadow",
			"Exclamation mark", "ArrowDown", "NextScene", "Loading", "LogoBlack" })
			Hidden(name);
		foreach (string language in new[] { "E_", "", "J_", "C_" })
			for (int line = 1; line <= 5; line++)
				Hidden("Talk_" + language + "GrandMotherText" + line);
	}
}
