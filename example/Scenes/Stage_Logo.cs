// Scene table: Stage_Logo, the studio logo fading in and out before the title.
public static partial class SceneTable
{
	static void Stage_Logo()
	{
		MainCamera("Main Camera");
		Add<LogoManager>("Main Camera");
		Obj("Logo");
		Hidden("LogoBlack");
	}
}
