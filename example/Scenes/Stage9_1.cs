// Scene table: Stage9-1, the hero's walk between the snowfield and Stage10 (no stage manager).
public static partial class SceneTable
{
	static void Stage9_1()
	{
		UnityEngine.GameObject camera = MainCamera();
		camera.AddComponent<SaveAndLoad>();
		camera.AddComponent<SoundController>();
		Add<Stage9_1Manager>("Onule");
		Obj("BG");
		Hidden("Loading");
	}
}
