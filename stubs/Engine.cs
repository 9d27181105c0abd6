// Stand-in for the Unity engine: the scene's objects, the script life cycle (Awake, Start, Update, coroutines)
// on a fixed-step clock, and level loading. The player (example/) and the tests drive it; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public Coroutine handle = new Coroutine();
			public Coroutine waitFor;
			public int resumeFrame;
			public int steppedFrame;
		}

		public const float FrameStep = 1f / 30f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;
		static int spot;
		internal static readonly List<Object> destroyAtFrameEnd = new List<Object>();
		internal static string pendingLevel;

		/// <summary>Builds the named scene's objects and scripts (the player's scene table); false when it has no such scene.</summary>
		public static Func<string, bool> SceneBuilder;
		/// <summary>Where Debug.Log and the engine's own reports go.</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>Errors logged since the last Reset: exceptions thrown by scripts, failed messages.</summary>
		public static readonly List<string> Errors = new List<string>();

		internal static void Print(string line)
		{
			if (line.StartsWith("error: "))
				Errors.Add(line);
			if (Output != null)
				Output(line);
		}

		/// <summary>Empties the scene, the clock, input, saved keys, loaded assets and everything recorded.</summary>
		public static void Reset()
		{
			Clear();
			pendingLevel = null;
			Time.time = 0;
			Time.frameCount = 0;
			SetPointer(Vector3.zero, false, false, false);
			Input.escapeDown = false;
			PlayerPrefs.DeleteAll();
			Resources.loaded.Clear();
			Application.quitRequested = false;
			Application.loadedLevelName = null;
			Application.openedURLs.Clear();
			AudioSource.clipsPlayedAtPoint.Clear();
			FlurryAndroid.sessionStarted = FlurryAndroid.sessionEnded = false;
			Errors.Clear();
		}

		static void Clear()
		{
			foreach (GameObject go in objects)
				go.destroyed = true;
			foreach (MonoBehaviour script in scripts)
				script.destroyed = true;
			objects.Clear();
			scripts.Clear();
			routines.Clear();
			destroyAtFrameEnd.Clear();
			spot = 0;
		}

		/// <summary>Loads a scene at once: the old objects go, the builder makes the new ones, then every Awake runs.</summary>
		public static void LoadLevel(string name)
		{
			Clear();
			Application.loadedLevelName = name;
			building = true;
			bool known = SceneBuilder != null && SceneBuilder(name);
			building = false;
			if (!known)
			{
				Print("error: the scene table has no " + name);
				Application.quitRequested = true;
				return;
			}
			foreach (MonoBehaviour script in scripts.ToList())
				Awake(script);
		}

		public static void SetPointer(Vector3 position, bool down, bool held, bool up)
		{
			Input.mousePosition = position;
			Input.buttonDown = down;
			Input.button = held;
			Input.buttonUp = up;
		}

		public static void SetEscape(bool down) { Input.escapeDown = down; }

		/// <summary>Runs one frame: pending Starts, every Update, then coroutines, removals and a pending LoadLevel.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			Time.time = Time.frameCount * FrameStep;
			foreach (MonoBehaviour script in scripts.ToList())
			{
				if (!script.awoken)
					Awake(script);
				if (script.awoken && !script.started && Runs(script))
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts.ToList())
				if (script.started && Runs(script))
					Call(script, "Update");
			foreach (Routine routine in routines.ToList())
			{
				if (routine.handle.done || routine.steppedFrame == Time.frameCount || Time.frameCount < routine.resumeFrame)
					continue;
				if (routine.waitFor != null && !routine.waitFor.done)
					continue;
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
					continue;
				Step(routine);
			}
			routines.RemoveAll(r => r.handle.done);
			foreach (Object obj in destroyAtFrameEnd.ToList())
				Remove(obj);
			destroyAtFrameEnd.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		static bool Runs(MonoBehaviour script)
		{
			return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
		}

		static void Awake(MonoBehaviour script)
		{
			if (script.destroyed || !script.gameObject.activeInHierarchy)
				return;
			script.awoken = true;
			Call(script, "Awake");
		}

		static void Call(MonoBehaviour script, string name)
		{
			MethodInfo method = FindMethod(script.GetType(), name);
			if (method == null)
				return;
			object result = Invoke(script, method, null);
			if (result is IEnumerator)
				StartCoroutine(script, (IEnumerator)result);
		}

		static void Remove(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.Children().ToList())
					Remove(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				scripts.RemoveAll(s => s.gameObject == go);
				if (go.transform.parent != null)
					go.transform.parent = null;
				return;
			}
			obj.destroyed = true;
			MonoBehaviour script = obj as MonoBehaviour;
			if (script != null)
			{
				script.gameObject.components.Remove(script);
				scripts.Remove(script);
			}
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			// Each new object gets its own spot on a grid of unit boxes that do not overlap.
			go.transform.position = new Vector3(spot % 40 * 2 - 40, spot / 40 * 2 - 20, 0);
			spot++;
		}

		internal static IEnumerable<GameObject> LiveObjects()
		{
			return objects.Where(o => !o.destroyed).ToList();
		}

		internal static void ScriptAdded(MonoBehaviour script)
		{
			scripts.Add(script);
			if (!building)
				Awake(script);
		}

		public static Type ScriptType(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name);
				if (type != null && typeof(MonoBehaviour).IsAssignableFrom(type))
					return type;
			}
			throw new ArgumentException("no script named " + name);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			methods[key] = found;
			return found;
		}

		/// <summary>Calls a script's method; as in Unity, an exception is logged and the frame goes on.</summary>
		internal static object Invoke(MonoBehaviour script, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException ?? e;
				Print("error: " + inner.GetType().Name + " in " + script.GetType().Name + "." + method.Name + ": " + inner.Message);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines)
				if (r.owner == owner)
					r.handle.done = true;
		}

		/// <summary>Runs the routine up to its next yield and works out when it resumes.</summary>
		static void Step(Routine r)
		{
			r.steppedFrame = Time.frameCount;
			r.waitFor = null;
			while (!r.handle.done)
			{
				IEnumerator top = r.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Print("error: " + e.GetType().Name + " in coroutine of " + r.owner.GetType().Name + ": " + e.Message);
					r.handle.done = true;
					return;
				}
				if (!moved)
				{
					r.stack.Pop();
					if (r.stack.Count == 0)
						r.handle.done = true;
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					r.stack.Push((IEnumerator)current);
					continue;
				}
				WaitForSeconds wait = current as WaitForSeconds;
				r.waitFor = current as Coroutine;
				// A wait resumes on the first frame at which that much simulated time has passed; anything else next frame.
				r.resumeFrame = Time.frameCount + (wait == null ? 1 : Math.Max(1, (int)Math.Ceiling(wait.seconds / FrameStep - 1e-4)));
				return;
			}
		}
	}
}
