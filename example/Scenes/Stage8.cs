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
		// The grounds (by name) split Stage3's band behind the field: MoveArea walks from onuleCheck 1, as the starfish's
		// walk does, so it takes the right part (x -0.6..5), with the starfish's spot;
		Ground("MoveArea", 2.2f, -1.9f, 5, 5.6f, 3.6f);
		// MoveArea2 only at onuleCheck 2, as the hermit crab's and trumpet shell's walks: the left part, with their spots.
		Ground("MoveArea2", -2.5f, -1.9f, 5, 3.8f, 3.6f);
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
