// Scene table: Stage3, the guardian (JangSang) and the goat. The guardian talks, the goat walks over and bites it,
// the angry guardian talks again; with the blade the hero cuts three grasses, mixes their drops (1 and 3, then 2)
// and feeds the mix to the dummy, the goat walks off to it; the third talk lets him cut the two pumpkin leaves,
// which open the exit to Stage4.
// Positions: the hero's walk spots come from OnuleController.Stage3Pos (x -1.4..3.8, y -3.1..-1.5, z -8); what is
// tapped or dropped on lies on the field but clear of those spots, the inventory row at y -2.205 (UI_ItemSelect's
// and Stage3GetItem's tempY), z -25, left of the field.
using UnityEngine;

public static partial class SceneTable
{
	static void Stage3()
	{
		Managers("GameManager", 3);
		Add<Stage3Talk>("GameManager");
		Hero().AddComponent<Stage3Interaction>();
		StageUI();
		ParentalGateRig();
		ItemSelect();
		Add<Stage3GetItem>("GameController");

		// The guardian and its angry pose, which takes its place (z) while the goat bites.
		At(Add<Jangsang>("JangSang", "JangSang").gameObject, 1.2f, -0.5f, 0);
		Add<JangsangAngry>("JangSangAngry", "JangSangAngry");
		// The goat carries the collider and the walk sound; its four poses are children at its x, y (Goat_Walk moves
		// the goat from the walk pose's position) and swap places in z.
		GameObject goat = At(Obj("Goat", "Stage3_Goat"), -1, 0.4f, 0);
		Pose<Goat_Walk>(goat, "Goat_Walk", "Stage3_Goat_Walk");
		Pose<Goat_Bite>(goat, "Goat_Bite", "Stage3_Goat_Bite");
		Pose<Goat_Breath>(goat, "Goat_Breath", "Stage3_Goat_Breath");
		Pose<Goat_Howl>(goat, "Goat_Howl", "Stage3_Goat_Howl");

		// Grass to cut; only these three names drop a grass (GrassCutScript), which starts hidden beside it.
		for (int i = 1; i <= 3; i++)
		{
			float x = new[] { -0.4f, 1.55f, 0.7f }[i - 1];
			At(Add<GrassCutScript>("BG_Grass" + i, "Stage3_Grass" + i).gameObject, x, -4.1f, 0);
			At(Hidden("UI_DropGrass" + i), x, -3.75f, -1);
		}
		GameObject dummy = At(Add<GrassDumyScript>("GrassDumy").gameObject, -2.6f, -0.7f, 0);
		Child(dummy, "GrassDumyShadow").collider.enabled = false;

		// The pumpkin and its two leaves; each cut leaf drops a leaf to pick up.
		Add<PumpkinScript>("Stage3_Pumpkin", "Stage3_Pumpkin");
		At(Add<PumpkinLeafScript>("Stage3_Pumpkin_L_Leaf", "Stage3_Pumpkin_L_Leaf").gameObject, -1.4f, -0.4f, 0);
		At(Add<PumpkinLeafScript>("Stage3_Pumpkin_R_Leaf", "Stage3_Pumpkin_R_Leaf").gameObject, -0.015f, -0.45f, 0);
		At(Hidden("UI_DropPumpkin01"), -1.4f, -0.85f, -1);
		At(Hidden("UI_DropPumpkin02"), -0.015f, -0.9f, -1);

		// The ground the hero walks on, behind everything on the field: a tap on nothing else there walks him to it.
		Ground("Stage3_MoveArea", 0.3f, -1.9f, 5, 9.4f, 3.6f, "Stage3_MoveArea");

		// The exit, shown after the second leaf.
		Hidden("ArrowRight");
		At(Hidden("NextScene"), 4.4f, -0.6f, 0);

		// Inventory icons: the blade from the start, the rest hidden until picked up or mixed.
		At(Obj("UI_Blade", "UI_Blade"), -3.2f, -2.205f, -25);
		Hidden("Blade", "Blade");
		string[] icons = { "UI_GrassInv1", "UI_GrassInv2", "UI_GrassInv3", "UI_Grass+", "UI_Grass++", "UI_PumpkinLeaf1", "UI_PumpkinLeaf2" };
		for (int i = 0; i < icons.Length; i++)
			At(Hidden(icons[i]), -4.2f - i, -2.205f, -25);
		Hidden("ArrowDown");

		// The talk: dim plate, text plate (a tap on it closes the talk), the two speakers' boxes, touch areas and lines.
		DimPlate();
		TalkPart("UI_TextBG");
		HiddenTalk("Onule", 4);
		HiddenTalk("JangSang", 8);
		Hidden("Loading");
		Add<SnailScript>("Stage3_SnailBox", "Stage3_SnailBox");
		Obj("Stage3_Snail", "Stage3_Snail");

		GameObject At(GameObject go, float x, float y, float z)
		{
			go.transform.position = new Vector3(x, y, z);
			return go;
		}

		// A pose of the goat: a child at the goat's x, y, behind the scene (z 13), with no collider of its own.
		T Pose<T>(GameObject goat, string name, string tag) where T : MonoBehaviour
		{
			GameObject pose = Child(goat, name, tag);
			pose.transform.position = new Vector3(goat.transform.position.x, goat.transform.position.y, 13);
			pose.collider.enabled = false;
			return pose.AddComponent<T>();
		}
	}
}
