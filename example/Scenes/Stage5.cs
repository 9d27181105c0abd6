// Scene table: Stage5, the lotus pond: the lotus's first talk, the bamboo cut with the blade from the bag into a
// spray, the pebble that drops the tiger into its trap, the climb that frees it (rope and garlic), the garlic juice
// that fills the spray, the three mites sprayed and the lotus's second talk that opens the way to Stage6.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage5()
	{
		Managers("StageManager", 5).gameObject.AddComponent<Stage5TalkControl>();
		Hero().AddComponent<Stage5Interect>();
		StageUI();
		ItemSelect();
		// The blade starts in the bag: its icon shows, the blade in the hand does not (UI_ItemSelect case 2).
		Obj("UI_Blade", "UI_Blade");
		Hidden("Blade", "Blade");
		Obj("Onule@attack");
		Obj("Onule@spray");
		foreach (string item in new[] { "UI_Bambusoideae_1", "UI_Bambusoideae_2", "UI_Spray", "UI_SprayFull", "UI_GarlicInv",
			"UI_SmallStoneInv", "UI_GarlicJuice", "UI_RopeInv" })
			Hidden(item);

		Obj("Lotus", "Obj_Tree2");
		Add<Lotus_L>("Lotus_L");
		Add<Lotus_Agree>("Lotus_Agree");
		Add<Lotus_DisAgree>("Lotus_DisAgree");
		Add<Lotus_Twinkel1>("Lotus_Twinkle1");
		Add<Lotus_Twinkle2>("Lotus_Twinkle2").renderer.enabled = false;
		Add<Bambusoidae_01_Cut>("Bambusoideae_01", "Obj_Tree1");
		Add<Bambusoidae_01_Cut>("Bambusoideae_02", "Obj_Tree3");
		Add<Acari01Ani>("Acari01");
		Add<Acari02Ani>("Acari02");
		Add<Acari03Ani>("Acari03");
		for (int i = 1; i <= 3; i++)
		{
			Hidden("Acari0" + i + "Die").AddComponent<Acari_Die>();
			Obj("Acari0" + i + "_Shadow");
		}

		// The trap takes taps once the tiger has run into it (Tiger_Trap.CallAnimation turns its collider on).
		Add<Tiger_Trap>("Tiger_Trap").collider.enabled = false;
		Hidden("Tiger_Cry").AddComponent<Tiger_Cry>();
		Hidden("Tiger_Release").AddComponent<Tiger_Release>();
		Hidden("Tiger_Happy").AddComponent<Tiger_Happy>();
		// The tiger waits above the field and runs along its row to the trap, then off to the left.
		Add<Tiger_Run>("Tiger_Run").transform.position = new Vector3(3, 1, -8);
		Obj("UI_SmallStone2");
		Add<TwincleEffect>("Effect_Twincle");
		// The hero walks to a tapped pickup: these lie on the field, clear of the spots where he stands.
		FieldItem("UI_Bambus_1", -2.5f, -2.5f);
		FieldItem("UI_Bambus_2", 0.5f, -2.5f);
		FieldItem("UI_SmallStone", 2, -1.5f);
		FieldItem("UI_Garlic", -0.5f, -2.5f);
		FieldItem("UI_Rope", -3, -2.2f);
		// The ground (its tag "MoveArea" walks the hero) behind the field, over Stage3's band.
		Ground("MoveArea", 0.3f, -1.9f, 5, 9.4f, 3.6f, "MoveArea");

		Obj("Fireworks");
		Obj("Exclamation mark");
		foreach (string name in new[] { "ArrowRight2", "NextScene", "Loading" })
			Hidden(name);
		DimPlate();
		TalkPart("UI_TextBG");
		TwoSpeakerTalk("Lotus", "LotusTouch", "Lotus", 4, "Onule", "OnuleTouch", "Onule", 4);
	}

	/// <summary>A field pickup that starts hidden, at a spot on the play field.</summary>
	static GameObject FieldItem(string name, float x, float y)
	{
		GameObject go = Hidden(name);
		go.transform.position = new Vector3(x, y, -5);
		return go;
	}
}
