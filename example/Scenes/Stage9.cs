// Scene table: Stage9, the snowfield: Neili and the frog, the frog's card game, the shuttle, then Stage9-1.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage9()
	{
		Managers("StageManager", 9).gameObject.AddComponent<Stage9TalkControl>();
		GameObject hero = Hero();
		Stage9Interaction stage = hero.AddComponent<Stage9Interaction>();
		StageUI();
		ItemSelect();
		Add<CardGameManager>("CardGameManager");

		stage.Onule = Child(hero, "Onule");
		stage.SnowShose = Child(stage.Onule, "Onule_SnowShose");
		stage.SnowShose.renderer.enabled = false;
		stage.Neili = Add<NeiliCry>("Neili_Cry").gameObject;
		Add<NeiliSmile>("Neili");
		Hidden("Neili");
		// The frog can be talked to only once Neili has asked for help.
		stage.Frog = Add<FrogIdle>("Frog_Idle").gameObject;
		stage.Frog.collider.enabled = false;
		Add<FrogTalk>("Frog_Talk");
		Hidden("Frog_Talk");
		stage.Next = Hidden("ArrowLeft");

		Obj("UI_Snowshose");
		// The shuttle the frog gives drops on the snow near the hero (its drop clip is an asset that does not exist here).
		Hidden("UI_ShuttleDrop").transform.position = new Vector3(0.5f, -2.6f, 0);
		Hidden("UI_Shuttle");
		Add<SnowMan>("SnowMan");
		Hidden("UI_SnowMan");
		// The ground (by name) over Stage3's band, behind the field and the card game's cards (z 9, shadows 9.5 in CardGameManager):
		// it walks the hero with the snowshoes on, else he refuses.
		Ground("MoveArea", 0.3f, -1.9f, 10, 9.4f, 3.6f);
		Obj("SnowParticle");
		TalkPart("UI_TextBG");
		DimPlate();
		Hidden("Loading");
		HiddenTalk("Neili", 6);
		HiddenTalk("Onule", 5);
		HiddenTalk("Frog", 2);
	}
}
