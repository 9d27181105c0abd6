// Scene table: Stage10-1, the hero's walk between Stage10 and Stage11 (no StageManager).
using UnityEngine;

public static partial class SceneTable
{
	static void Stage10_1()
	{
		GameObject camera = MainCamera();
		camera.AddComponent<SaveAndLoad>();
		camera.AddComponent<SoundController>();
		// The hero's strip, with the "10-1 OnuleMove" clip whose event sends NextScene.
		Add<Stage10_1Manager>("Onule");
		Obj("BG");
		Hidden("Loading");
	}
}
