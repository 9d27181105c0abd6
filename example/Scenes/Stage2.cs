// Scene table: Stage2, the flower meadow on three layers. The daisy, the bell flower (dandelion bubble or the first
// rainbow) and the rose (the rose or the second rainbow) are gathered in any order; then "MoveArea2" opens the way
// to Stage3 from whichever layer the hero stands on.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage2()
	{
		Managers("GameManager", 2);
		Hero().AddComponent<Stage2Interaction>();
		StageUI();
		foreach (string name in new[] { "BG_Daisy", "BG_Bubble", "MoveLayer1", "BG_Rose", "MoveLayer2", "BG_DaisyItem", "BG_BellFlowerItem", "BG_RoseItem" })
			Obj(name);
		Obj("MoveArea2").collider.enabled = false;
		Hidden("ArrowDown");
		// The ground (its tag walks the hero, or back from layers 1 and 2) behind the field, over Stage3's band.
		Ground("Stage2_MoveArea", 0.3f, -1.9f, 5, 9.4f, 3.6f, "Stage2_MoveArea");
		Hidden("Loading");
	}
}
