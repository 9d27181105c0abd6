// Test helper: plays a scene through the player's scene table with the player's own commands and keeps what it printed.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
	public readonly List<string> Lines = new List<string>();
	public readonly Player Player;

	public Game(string scene)
	{
		Player = new Player(Lines.Add);
		Player.Start(scene);
	}

	/// <summary>Runs the player's commands, one a line.</summary>
	public Game Do(params string[] commands)
	{
		foreach (string command in commands)
			Player.Command(command);
		return this;
	}

	/// <summary>Presses on the first object, drags onto the second and lets go.</summary>
	public Game Drop(string item, string onto)
	{
		return Do("press " + item, "drag " + onto, "release");
	}

	public string Scene { get { return Application.loadedLevelName; } }

	public static GameObject Get(string name) { return GameObject.Find(name); }

	/// <summary>Whether the named object is drawn.</summary>
	public static bool Shows(string name) { return Get(name).renderer.enabled; }

	/// <summary>The name of the picture the named object shows.</summary>
	public static string Picture(string name) { return Get(name).renderer.material.mainTexture.name; }
}
