// The one start of the program: plays the game from Stage_Logo (or the scene named on the command line, and on a
// screen of the size given after it, e.g. `Stage1 1280x1024`),
// reading one command a line from standard input. See Player.cs for the commands.
using System;
using System.IO;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefsFile = Path.Combine(AppContext.BaseDirectory, "prefs.txt");
		Player player = new Player(Console.WriteLine);
		player.LoadPrefs(prefsFile);
		// An optional second argument WIDTHxHEIGHT plays on a screen of that size (1024x768 otherwise).
		string[] size = args.Length > 1 ? args[1].Split('x') : null;
		if (size != null && size.Length == 2)
		{
			UnityEngine.Screen.width = int.Parse(size[0]);
			UnityEngine.Screen.height = int.Parse(size[1]);
		}
		player.Start(args.Length > 0 ? args[0] : "Stage_Logo");
		string line;
		while (!player.Stopped && (line = Console.ReadLine()) != null)
		{
			player.Command(line);
			player.SavePrefs(prefsFile);
		}
		player.SavePrefs(prefsFile);
		return 0;
	}
}
