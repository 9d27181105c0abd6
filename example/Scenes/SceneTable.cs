// The scene table: there are no scene files, so each scene is built here from what the scripts look up, the tags
// they switch on and the inspector values they need. One method a scene, named after it ('-' as '_'), in the
// partial class's files beside this one.
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>Builds the named scene; false when the table has no such scene.</summary>
	public static bool Build(string scene)
	{
		MethodInfo method = typeof(SceneTable).GetMethod(scene.Replace('-', '_'), BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
		if (method == null || method.GetParameters().Length != 0 || method.Name == "Build")
			return false;
		method.Invoke(null, null);
		return true;
	}

	/// <summary>The scene's object of that name, made when it does not exist yet, with the tag if one is given.</summary>
	static GameObject Obj(string name, string tag = null)
	{
		GameObject go = GameObject.Find(name);
		if (tag != null)
			go.tag = tag;
		return go;
	}

	/// <summary>Puts the script on the named object.</summary>
	static T Add<T>(string name, string tag = null) where T : MonoBehaviour
	{
		return Obj(name, tag).AddComponent<T>();
	}

	/// <summary>An object that starts hidden: renderer and collider off, as in the scene.</summary>
	static GameObject Hidden(string name, string tag = null)
	{
		GameObject go = Obj(name, tag);
		go.renderer.enabled = false;
		go.collider.enabled = false;
		return go;
	}

	/// <summary>A child of that name under the parent.</summary>
	static GameObject Child(GameObject parent, string name, string tag = null)
	{
		GameObject go = parent.transform.FindChild(name).gameObject;
		if (tag != null)
			go.tag = tag;
		return go;
	}

	/// <summary>The scene's camera: tagged MainCamera, looking along +z from z -50.</summary>
	static GameObject MainCamera(string name = "Camera")
	{
		GameObject go = Obj(name, "MainCamera");
		go.transform.position = new Vector3(0, 0, -50);
		go.collider.enabled = false;
		return go;
	}

	/// <summary>The hidden talk overlay (dim plate and text plate), the exclamation mark and the loading picture.</summary>
	static void TalkOverlay()
	{
		DimPlate();
		TalkPart("UI_TextBG");
		Hidden("Loading");
		Obj("Exclamation mark");
	}

	/// <summary>The dim plate "AlphaBlackBG70Per", hidden. Shown, it spans the screen at z -27.9, where the options and
	/// the collection put it too: in front of the field, the hero and the inventory, behind the talk's own parts.</summary>
	static GameObject DimPlate()
	{
		return Span(Hidden("AlphaBlackBG70Per"), -27.9f);
	}

	/// <summary>A part of a talk (its text plate, a speaker, a touch area or a line), hidden, in front of the dim plate.</summary>
	static GameObject TalkPart(string name)
	{
		return Depth(Hidden(name), -29);
	}

	/// <summary>Lays the object over the whole screen at that depth: it takes every tap that nothing in front of it takes.</summary>
	static GameObject Span(GameObject go, float z)
	{
		go.transform.position = new Vector3(0, 0, z);
		go.transform.localScale = new Vector3(1000, 1000, 1);
		return go;
	}

	/// <summary>Moves the object (and its children) to that depth, keeping its spot.</summary>
	static GameObject Depth(GameObject go, float z)
	{
		Vector3 p = go.transform.position;
		go.transform.position = new Vector3(p.x, p.y, z);
		return go;
	}

	/// <summary>Hidden talk lines Talk_{,E_,J_,C_}NAME1..count, one set for each saved language.</summary>
	static void HiddenTalkTexts(string name, int count)
	{
		foreach (string language in new[] { "E_", "", "J_", "C_" })
			for (int i = 1; i <= count; i++)
				TalkPart("Talk_" + language + name + i);
	}

	/// <summary>A speaker's talk portrait, its touch area and its lines in every language ("Talk_[E_|J_|C_]NameTextN"), all hidden.</summary>
	static void HiddenTalk(string speaker, int lines)
	{
		TalkPart("Talk_" + speaker);
		TalkPart("Talk_" + speaker + "Touch");
		HiddenTalkTexts(speaker + "Text", lines);
	}

	/// <summary>A picture that starts fully transparent, for a script to fade in.</summary>
	static GameObject Transparent(string name)
	{
		GameObject go = Obj(name);
		go.renderer.material.color = new Color(1, 1, 1, 0);
		return go;
	}

	/// <summary>Two speakers' talk bubbles and touch areas, and their lines in every language, all hidden.</summary>
	static void TwoSpeakerTalk(string bubble1, string touch1, string text1, int lines1, string bubble2, string touch2, string text2, int lines2)
	{
		foreach (string name in new[] { bubble1, touch1, bubble2, touch2 })
			TalkPart("Talk_" + name);
		HiddenTalkTexts(text1 + "Text", lines1);
		HiddenTalkTexts(text2 + "Text", lines2);
	}

	/// <summary>A ground the hero walks on: a box at x, y, z behind the field, width by height, with the tag if one is given.</summary>
	static GameObject Ground(string name, float x, float y, float z, float width, float height, string tag = null)
	{
		GameObject go = Obj(name, tag);
		go.transform.position = new Vector3(x, y, z);
		go.transform.localScale = new Vector3(width, height, 1);
		return go;
	}
}
