// Scene table: Stage11, the castle gate: the guard's talks, the block puzzle in the wall (the hammer breaks the
// stone over the fourth block) and the gate that opens to Stage12. Here the weather panel takes dragged icons.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage11()
	{
		Managers("StageManager", 11).gameObject.AddComponent<Stage11TalkControl>();
		GameObject hero = Hero();
		hero.AddComponent<Stage11InterAction>();
		StageUI();
		Add<UI_ItemSelect2>("ItemSelect").OnuleBox = hero;
		Obj("UI_Hammer");

		GuardControl guard = Add<GuardControl>("Guard");
		guard.Idle = Obj("Guard_Idle");
		guard.Angry = Hidden("Guard_Angry");
		guard.Hand = Hidden("Guard_Hand");
		guard.Hand2 = Hidden("Guard_Hand2");
		guard.Helpless = Hidden("Guard_Helpless");
		guard.Point = Hidden("Guard_Point");
		guard.Point2 = Hidden("Guard_Point2");
		guard.Effect = Hidden("Guard_Effect");
		guard.Move = Hidden("Guard_Move");

		// The puzzle: blocks and their places take taps only once ShowBlock runs; Block04 lies hidden behind the stone.
		Add<miniGameTest2>("MiniGameManager");
		for (int i = 1; i <= 8; i++)
		{
			Obj("Block0" + i).collider.enabled = false;
			Obj("LocationBlock0" + i).collider.enabled = false;
		}
		Hidden("Block04");
		Obj("Stone").collider.enabled = false;
		Obj("Stone_Shadow");
		Hidden("MiniGameStarter");
		// The ground (by name) behind the field, over Stage3's band; the talks and the puzzle turn it off and on.
		Ground("MoveArea", 0.3f, -1.9f, 5, 9.4f, 3.6f);
		Obj("Gate");
		Hidden("Next");
		Hidden("ArrowDown");

		FairyControl fairies = Add<FairyControl>("Fairies");
		fairies.Fairy01 = Obj("Fairy01");
		fairies.Fairy02 = Obj("Fairy02");
		fairies.Fairy03 = Obj("Fairy03");
		fairies.Fairy04 = Obj("Fairy04");
		fairies.Fairy05 = Obj("Fairy05");
		Obj("Rain");
		Obj("SnowParticle");

		Obj("UI_Manual");
		Obj("Exclamation mark");
		DimPlate();
		TalkPart("UI_TextBG");
		Hidden("Loading");
		TwoSpeakerTalk("Guard", "GuardTouch", "Guard", 4, "Onule", "OnuleTouch", "Onule", 1);
	}
}
