// Scene table: Stage6, the holy tree by the mud: the left linen blown off the tree, tied with the rope from Stage5
// into snowshoes; without them the hero sinks in the mud and comes back, with them he crosses to Stage7.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage6()
	{
		Managers("StageManager", 6);
		Hero().AddComponent<Stage6Interact>();
		StageUI();
		ItemSelect();
		Obj("Onule@tired");
		Obj("raypoint");
		Hidden("SnowShoes");
		// The rope comes from Stage5; the linen and the snowshoes join it in the bag later.
		Obj("UI_Rope");
		Hidden("UI_LinenInv");
		Hidden("UI_Snowshose");

		Obj("HolyTree");
		Add<HolyTreeLeafAni>("HolyTree_Leaf");
		Add<LinenAni>("HolyTree_Linen_Left");
		Add<LinenAni>("HolyTree_Linen_Right");
		Obj("HolyTree_Linen_Drop").renderer.enabled = false;
		Add<HolyTreeLinenDrop>("HolyTree_Linen_Drop");
		// The hero walks to the tapped linen, so it falls onto the field.
		FieldItem("UI_Linen", 1, -2.5f);

		Obj("MudMoveArea");
		// The ground (its tag "MoveArea" walks the hero) behind the field, over Stage3's band.
		Ground("MoveArea", 0.3f, -1.9f, 5, 9.4f, 3.6f, "MoveArea");
		Hidden("MudDown");
		Hidden("MudBubble");
		for (int i = 1; i <= 2; i++)
		{
			Add<FootStepAni>("OnuleFootStepBox" + i);
			Hidden("OnuleFootStep" + i);
		}
		Obj("Light Snow");
		Obj("ArrowDown2");
		Hidden("Loading");
	}
}
