// Scene table: StageEpilogue, the closing pictures and texts fading in turn, then the credits.
using UnityEngine;

public static partial class SceneTable
{
	static void StageEpilogue()
	{
		MainCamera("Main Camera");
		Add<EpilogueController>("EpilogueController");
		for (int i = 1; i <= 5; i++)
		{
			Transparent("EP_0" + i);
			Transparent("EP_0" + i + "g");
		}
		Transparent("Credit").collider.enabled = false;
		Hidden("Loading");
	}
}
