// Scene table: Stage1, the twister field. The hero needs the goggles (dragged from the bag onto him) to face the
// twister; the twister drops him into the grave, the grave gives the glove, and a second visit leaves for Stage2.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage1()
	{
		Managers("GameManager", 1);
		GameObject hero = Hero();
		hero.AddComponent<Stage1_Onule_Interect>();
		Hidden("Goggle", "Goggle").transform.parent = Obj("Onule").transform;
		StageUI();
		ItemSelect();
		Obj("UI_Goggle", "UI_Goggle");
		Hidden("UI_GloveInven").transform.parent = Obj("Inven").transform;
		Add<TwisterHitArea>("Stage1_TwisterEventTriger", "Stage1_TwisterEventTriger");
		foreach (string twister in new[] { "Stage1_SubTwister", "Stage1_TwisterShadow", "Stage1_SubTwister2", "Stage1_SubTwister3" })
			Add<TwisterAlphaChange>(twister, twister);
		// The grave lies on the field: below the arrow's grave spot (Stage1_Onule_Interect), above the hero's dig spot.
		GameObject grave = Hidden("Stage1_DustGrave", "Stage1_DustGrave");
		grave.AddComponent<DustGraveScript>();
		grave.transform.position = new Vector3(2.15f, -0.6f, 0);
		GameObject glove = Hidden("UI_Glove", "UI_Glove");
		glove.AddComponent<UI_GloveDrop>();
		glove.transform.position = new Vector3(2.58f, -1.1f, -5);
		// The ground (its tag walks the hero) behind the field: Stage3's band down to y -4.7, its middle below right of the hero.
		Ground("Stage1_MoveArea", 0.3f, -2.4f, 5, 9.4f, 4.6f, "Stage1_MoveArea");
		Hidden("Loading");
	}
}
