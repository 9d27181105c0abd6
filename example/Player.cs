// The player: does the Unity player's part. It loads scenes through the scene table (Scenes/), runs frames on the
// engine stand-in's fixed clock and turns typed commands into input:
//   tap NAME | press NAME | drag NAME | release | wait SECONDS | send NAME METHOD [ARG] | key escape | show NAME | prefs
//   | sounds (the effects played so far, each at a point: SoundController.PlaySound)
// (show RESOURCE/PATH shows a shared material's texture)
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Player
{
	readonly Action<string> output;
	Vector3 pointer;
	bool held;

	public Player(Action<string> output)
	{
		this.output = output;
		Engine.Reset();
		Engine.Output = output;
		Engine.SceneBuilder = name =>
		{
			output("load " + name);
			return SceneTable.Build(name);
		};
		UnityEngine.Random.InitState(1);
	}

	public bool Stopped { get { return Application.quitRequested; } }

	public void Start(string scene)
	{
		Engine.LoadLevel(scene);
	}

	/// <summary>Runs one typed command.</summary>
	public void Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0])
		{
		case "tap": if (Aim(rest)) { Press(); Release(); } break;
		case "press": if (Aim(rest)) Press(); break;
		case "drag": if (Aim(rest)) Frame(false, held, false); break;
		case "release": Release(); break;
		case "wait": Wait(float.Parse(rest, CultureInfo.InvariantCulture)); break;
		case "send": Send(words); break;
		case "key":
			Engine.SetEscape(rest == "escape");
			Frame(false, held, false);
			Engine.SetEscape(false);
			break;
		case "show": Show(rest); break;
		case "prefs":
			foreach (var key in PlayerPrefs.All())
				output(key.Key + " = " + key.Value);
			break;
		case "sounds": output("sounds: " + string.Join(", ", AudioSource.clipsPlayedAtPoint)); break;
		default: output("unknown command: " + words[0]); break;
		}
	}

	public void Wait(float seconds)
	{
		int frames = (int)Math.Ceiling(seconds / Engine.FrameStep - 1e-4);
		for (int i = 0; i < frames && !Stopped; i++)
			Frame(false, held, false);
	}

	void Press()
	{
		held = true;
		Frame(true, true, false);
	}

	void Release()
	{
		held = false;
		Frame(false, false, true);
	}

	void Frame(bool down, bool hold, bool up)
	{
		if (Stopped)
			return;
		Engine.SetPointer(pointer, down, hold, up);
		Engine.Frame();
		Engine.SetPointer(pointer, false, held, false);
	}

	/// <summary>Points at the middle of the named object's collider box, as the main camera sees it.</summary>
	bool Aim(string name)
	{
		GameObject go = GameObject.Find(name);
		Camera camera = Camera.main;
		if (go == null || camera == null)
		{
			output("no active object " + name);
			return false;
		}
		pointer = camera.WorldToScreenPoint(go.collider.worldCenter);
		pointer.z = 0;
		return true;
	}

	void Send(string[] words)
	{
		if (words.Length < 3)
		{
			output("send NAME METHOD [ARG]");
			return;
		}
		GameObject go = GameObject.Find(words[1]);
		if (go == null)
		{
			output("no active object " + words[1]);
			return;
		}
		object arg = null;
		if (words.Length > 3)
		{
			int i;
			float f;
			if (int.TryParse(words[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
				arg = i;
			else if (float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
				arg = f;
			else
				arg = words[3];
		}
		go.SendMessage(words[2], arg, SendMessageOptions.RequireReceiver);
	}

	void Show(string name)
	{
		// A path names a shared asset (e.g. a talk material a scene swaps pictures on): its texture.
		Material asset = name.Contains("/") ? Resources.Load(name) as Material : null;
		if (asset != null)
		{
			output(name + ": texture " + (asset.mainTexture == null ? "none" : asset.mainTexture.name));
			return;
		}
		GameObject go = GameObject.Find(name);
		if (go == null)
		{
			output(name + ": not active");
			return;
		}
		Material m = go.renderer.material;
		output(string.Format(CultureInfo.InvariantCulture,
			"{0}: renderer {1}, collider {2}, texture {3}, alpha {4:0.##}, position {5}, animation {6}{7}, sound {8}{9} at volume {10:0.##}{11}",
			name, On(go.renderer.enabled), On(go.collider.enabled), m.mainTexture == null ? "none" : m.mainTexture.name, m.color.a,
			go.transform.position, go.animation.lastClip ?? "none", go.animation.isPlaying ? " (playing)" : "",
			go.audio.lastPlayed ?? "none", go.audio.isPlaying ? " (playing)" : "", go.audio.volume,
			go.tag == "MainCamera" ? string.Format(CultureInfo.InvariantCulture, ", viewport x {0:0.###} y {1:0.###} w {2:0.###} h {3:0.###}",
				go.camera.rect.x, go.camera.rect.y, go.camera.rect.width, go.camera.rect.height) : ""));
	}

	static string On(bool on) { return on ? "on" : "off"; }

	public void LoadPrefs(string file)
	{
		if (!File.Exists(file))
			return;
		foreach (string line in File.ReadAllLines(file))
		{
			string[] parts = line.Split('\t');
			int value;
			if (parts.Length == 3 && parts[1] == "int" && int.TryParse(parts[2], out value))
				PlayerPrefs.SetInt(parts[0], value);
			else if (parts.Length == 3)
				PlayerPrefs.SetString(parts[0], parts[2]);
		}
	}

	public void SavePrefs(string file)
	{
		File.WriteAllLines(file, PlayerPrefs.All().Select(k => k.Key + "\t" + (k.Value is int ? "int" : "string") + "\t" + k.Value));
	}
}
