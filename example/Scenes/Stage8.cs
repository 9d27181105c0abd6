// Scene table: Stage8, the sea shore: the dragon's talk, six sea creatures gathered, then the way on to Stage9.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage8()
	{
		// Stage8Interaction looks its talk object up as "StageManeger" (sic); the stage's manager is that object.
		Managers("StageManeger", 8).gameObject.AddComponent<Stage8TalkControl>();
		GameObject hero = Hero();
		Stage8Interaction stage = hero.AddComponent<Stage8Interaction>();
		StageUI();

		// Each creature's first child is its shadow, hidden with it once it is gathered.
		stage.ShadowCrab = Creature<ObjAni01>("Crab");
		stage.ShadowSeaShell = Creature<ObjAni01>("SeaShell");
		stage.ShadowTrumpet1 = Creature<ObjAni02>("TrumpetShell1");
		stage.ShadowTrumpet2 = Creature<ObjAni02>("TrumpetShell2");
		stage.ShadowStarFish = Creature<StarFish>("StarFish");
		stage.ShadowHermit = Creature<HermitCrab>("HermitCrab");

		Obj("Dragon");
		Hidden("ArrowLeft");
		Obj("MoveArea");
		Obj("MoveArea2");
		TalkPart("UI_TextBG");
		DimPlate();
		Hidden("Loading");
		HiddenTalk("Dragon", 2);
		HiddenTalk("Onule", 1);
	}

	/// <summary>A sea creature with its animation script; returns its shadow, the first child.</summary>
	static GameObject Creature<T>(string name) where T : MonoBehaviour
	{
		Add<T>(name);
		return Child(Obj(name), name + "_Shadow");
	}
}
