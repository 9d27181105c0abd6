// Scene table: Stage1, the twister field (first draft: the shared rig only).
public static partial class SceneTable
{
	static void Stage1()
	{
		Managers("GameManager", 1);
		Hero().AddComponent<Stage1_Onule_Interect>();
		StageUI();
	}
}
