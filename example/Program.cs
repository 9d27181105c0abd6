// The one start of the program: plays the game from Stage_Logo (or the scene named on the command line),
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
