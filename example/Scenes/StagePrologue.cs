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
		Collection();
		DimPlate();
		TalkPart("UI_TextBG");
		HiddenTalk("GrandMother", 5);
		foreach (string name in new[] { "UI_Manual1", "UI_Manual2", "GrandMother", "GrandMother_idle", "GrandMother_Shadow", "Crane", "Crane_Shadow",
			"Exclamation mark", "ArrowDown", "NextScene", "Loading", "LogoBlack" })
			Hidden(name);
	}
}
