// Scene table: Stage10, the well of the Taoist fairies: the broken bucket, the grass and the resin mixed into a
// glue, the bucket repaired on the rock, and the hammer the fairy gives back.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage10()
	{
		Managers("StageManager", 10).gameObject.AddComponent<Stage10TalkControl>();
		GameObject hero = Hero();
		Stage10Interaction stage = hero.AddComponent<Stage10Interaction>();
		stage.OnuleBox = hero;
		stage.Onule = Obj("Onule");
		// Their colliders are switched on only by CollisonObj, which nothing calls: they start enabled, as in the scene.
		stage.Resin = Obj("Resin");
		stage.Grass2 = Obj("Grass02");
		stage._uiTextBG = TalkPart("UI_TextBG");
		StageUI();
		// After StageManager, whose Awake sets the StageInfo that UI_ItemSelect2.Awake reads.
		Add<UI_ItemSelect2>("ItemSelect").OnuleBox = hero;

		TaoistFairy fairy = Add<TaoistFairy>("Taoist Fairy 2");
		fairy.TaoistFairy1 = Obj("Taoist Fairy 1");
		fairy.TaoistFairy2 = fairy.gameObject;
		fairy.TaoistFairy3 = Obj("Taoist Fairy 3");
		fairy.TaoistFairy1Smile = Hidden("Taoist Fairy 1 Smile");
		fairy.TaoistFairy2Smile = Hidden("Taoist Fairy 2 Smile");
		fairy.TaoistFairy3Smile = Hidden("Taoist Fairy 3 Smile");
		fairy.TaoistFairy2Give = Hidden("Taoist Fairy 2 Give");
		fairy.TaoistFairy2Return = Hidden("Taoist Fairy 2 Return");

		Obj("Bucket_Broken").collider.enabled = false;
		Hidden("Bucket_Fine");
		foreach (string item in new[] { "UI_Bucket", "UI_BucketFine", "UI_Plant", "UI_Resin", "UI_Mix1", "UI_Mix2", "UI_Hammer",
			"UI_DropPlant", "UI_DropResin", "UI_HammerField", "UI_BucketFineBox", "UI_HammerFieldBox", "UI_BucketFineDrop" })
			Hidden(item);
		// The drops fall near the hero's path (the hero walks to a tapped drop).
		Obj("UI_DropPlant").transform.position = new Vector3(1.2f, -3.3f, 0);
		Obj("UI_DropResin").transform.position = new Vector3(3.6f, -3.3f, 0);
		Obj("UI_HammerField").transform.position = new Vector3(-1.4f, -3.3f, 0);
		// The grounds (by name) walk the hero alike, so each takes a third of Stage3's band behind the field, left to right:
		// MoveArea1 with the exit's spot, MoveArea2 with the fairy's and the buckets', MoveArea3 with the grass's and the resin's.
		Ground("MoveArea1", -2.85f, -1.9f, 5, 3.1f, 3.6f);
		Ground("MoveArea2", 0.3f, -1.9f, 5, 3.2f, 3.6f);
		Ground("MoveArea3", 3.45f, -1.9f, 5, 3.1f, 3.6f);

		Hidden("SpotLight").AddComponent<SpotLight01>();
		Hidden("SpotLight2").AddComponent<SpotLight02>();
		Hidden("MapleLeaf").AddComponent<MapleLeaf>();
		Obj("Rock");
		Obj("Exclamation mark");
		DimPlate();
		foreach (string name in new[] { "Loading", "ArrowLeft", "NextScene" })
			Hidden(name);
		TwoSpeakerTalk("TaoistFairy", "TaoistTouch", "Taoist", 4, "Onule", "OnuleTouch", "Onule", 4);
	}
}
