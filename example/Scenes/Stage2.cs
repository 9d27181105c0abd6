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
		// Open ground in front of the hero.
		Obj("Stage2_MoveArea", "Stage2_MoveArea").transform.position = new Vector3(1, -3.2f, 0);
		Hidden("Loading");
	}
}
