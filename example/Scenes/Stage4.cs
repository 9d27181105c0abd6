// Scene table: Stage4, the cactus desert. With the glove on, a touched cactus drops its needle; the two pumpkin leaves
// combine, then the needle, into the hat, and only with the hat on does the hero take the exit to Stage5.
// Positions: the hero's walk spots come from OnuleController.Stage4Pos (cactus 1.74, -1.61; exit -0.0025, -1.56;
// z -8); what is tapped lies on the field clear of those spots, the inventory row at y -2.205 (UI_ItemSelect's
// tempY), z -25, left of the field.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage4()
	{
		Managers("GameManager", 4);
		GameObject hero = Hero();
		hero.AddComponent<Stage4OnuleController>();
		// The hero's outfits (hat, glove, tired), models that play the hero's clips; Stage4OnuleController shows or hides
		// their parts 1 to 3 by index (part 0 it never uses), all hidden at first.
		foreach (string outfit in new[] { "Onule@hat", "Onule@Glove", "Onule@tired" })
		{
			GameObject model = Child(hero, outfit);
			model.collider.enabled = false;
			for (int i = 0; i < 4; i++)
			{
				GameObject part = model.transform.GetChild(i).gameObject;
				part.collider.enabled = false;
				part.renderer.enabled = i == 0;
			}
		}
		Hidden("Glove");
		Hidden("Hat");
		StageUI();
		ItemSelect();

		At(Add<Cactus_Touch>("Cactus", "Stage4_Cactus").gameObject, 2.3f, -0.5f, 0);
		At(Hidden("UI_NiddleDrop"), 2.7f, -2.5f, -1);
		At(Obj("MoveAreaEvent", "MoveAreaEvent"), -0.6f, -0.4f, 0);
		Hidden("Loading");
		// The ground the hero walks on, behind everything on the field: a tap on nothing else there walks him to it.
		Ground("MoveArea", 0.3f, -1.9f, 5, 9.4f, 3.6f, "MoveArea");

		// Inventory icons: the glove and the two pumpkin leaves from the start; the needle, the leaf mix and the hat
		// appear when picked up or combined.
		At(Obj("UI_Glove", "UI_Glove"), -3.2f, -2.205f, -25);
		At(Obj("UI_PumpkinLeaf1"), -4.2f, -2.205f, -25);
		At(Obj("UI_PumpkinLeaf2"), -5.2f, -2.205f, -25);
		At(Hidden("UI_Niddle"), -6.2f, -2.205f, -25);
		At(Hidden("UI_PumpkinLeafMix"), -7.2f, -2.205f, -25);
		At(Hidden("UI_Hat", "UI_Hat"), -8.2f, -2.205f, -25);

		GameObject At(GameObject go, float x, float y, float z)
		{
			go.transform.position = new Vector3(x, y, z);
			return go;
		}
	}
}
