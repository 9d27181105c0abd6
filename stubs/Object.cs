// Stand-in for the Unity engine: objects, components, scripts and transforms, with no art and no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>Removes a game object (with its children) or a script at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
				Engine.destroyAtFrameEnd.Add(obj);
		}

		public static Object Instantiate(Object original)
		{
			// Unlike Unity, which copies any Object with its children and field values, this stub
			// accepts only a GameObject and copies just its name, tag and script types; each
			// script on the clone is a new instance with default fields.
			GameObject source = original as GameObject;
			if (source == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			foreach (Type script in source.ScriptTypes())
				clone.AddComponent(script);
			return clone;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.LiveObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c))
						return c;
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal List<Type> templateScripts;
		bool _active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public Renderer renderer { get; private set; }
		public Collider collider { get; private set; }
		public Animation animation { get; private set; }
		public AudioSource audio { get; private set; }
		public ParticleEmitter particleEmitter { get; private set; }
		public Camera camera { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			// Unlike Unity, where a new GameObject carries only a Transform, every object here
			// also gets a renderer, box collider, animation, audio source, particle emitter and
			// camera, so these properties are never null.
			transform = Add(new Transform());
			renderer = Add(new Renderer());
			collider = Add(new BoxCollider());
			animation = Add(new Animation());
			audio = Add(new AudioSource());
			particleEmitter = Add(new ParticleEmitter());
			camera = Add(new Camera());
			if (inScene)
				Engine.Register(this);
		}

		T Add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public bool activeSelf { get { return _active; } }
		public bool activeInHierarchy { get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { _active = value; }

		internal IEnumerable<Type> ScriptTypes()
		{
			return templateScripts ?? components.OfType<MonoBehaviour>().Select(m => m.GetType()).ToList();
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Add(c);
			MonoBehaviour script = c as MonoBehaviour;
			if (script != null)
				Engine.ScriptAdded(script);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>Calls the method, whatever its visibility, on every script of this object; a coroutine is started.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
			{
				foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				{
					if (script.destroyed)
						continue;
					MethodInfo method = Engine.FindMethod(script.GetType(), methodName);
					if (method == null)
						continue;
					received = true;
					ParameterInfo[] parameters = method.GetParameters();
					object[] args = parameters.Length == 0 ? null : new object[] { value };
					if (parameters.Length > 1 || (parameters.Length == 1 && value == null && parameters[0].ParameterType.IsValueType))
					{
						Debug.LogError("Failed to call function " + methodName + " of class " + script.GetType().Name);
						continue;
					}
					object result = Engine.Invoke(script, method, args);
					if (result is IEnumerator)
						script.StartCoroutine((IEnumerator)result);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The live, active object of that name; a name never made before gets a blank placeholder.</summary>
		public static GameObject Find(string name)
		{
			// Unity returns null for any name with no active object, rather than making one.
			return FindLive(go => go.name == name) ?? (Known(go => go.name == name) ? null : new GameObject(name));
		}

		/// <summary>The live, active object with that tag; a tag never used before gets a blank placeholder.</summary>
		public static GameObject FindWithTag(string tag)
		{
			GameObject found = FindLive(go => go.tag == tag);
			if (found != null || Known(go => go.tag == tag))
				return found;
			GameObject made = new GameObject(tag);
			made.tag = tag;
			return made;
		}

		static GameObject FindLive(Func<GameObject, bool> match)
		{
			return Engine.LiveObjects().FirstOrDefault(go => match(go) && go.activeInHierarchy);
		}

		static bool Known(Func<GameObject, bool> match)
		{
			return Engine.LiveObjects().Any(match);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public Camera camera { get { return gameObject.camera; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		/// <summary>Starts the coroutine method of that name on this script.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = Engine.FindMethod(GetType(), methodName);
			return StartCoroutine((IEnumerator)Engine.Invoke(this, method, null));
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		Vector3 _position;

		/// <summary>World position. As in Unity, moving a transform carries its children along by the same offset
		/// (the stand-in does no other parent maths: no parent rotation or scale).</summary>
		public Vector3 position
		{
			get { return _position; }
			set
			{
				Vector3 offset = value - _position;
				_position = value;
				foreach (Transform child in children)
					child.position += offset;
			}
		}
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		/// <summary>
		/// The stub does no parent maths here: localPosition is the world position, whereas in
		/// Unity it is relative to the parent.
		/// </summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public int childCount { get { return children.Count; } }

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null)
					_parent.children.Remove(this);
				_parent = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		/// <summary>The child at that index; missing children up to it are made as blank placeholders.</summary>
		public Transform GetChild(int index)
		{
			// Unity throws for an index out of range instead of making children.
			while (children.Count <= index)
				new GameObject(name + "_child" + children.Count).transform.parent = this;
			return children[index];
		}

		/// <summary>The child of that name; a missing one is made as a blank placeholder.</summary>
		public Transform FindChild(string childName)
		{
			// Unity's Find returns null when no child has that name.
			foreach (Transform child in children)
				if (child.name == childName && !child.destroyed)
					return child;
			Transform made = new GameObject(childName).transform;
			made.parent = this;
			return made;
		}

		public Transform Find(string childName) { return FindChild(childName); }

		/// <summary>
		/// Both overloads add the offset along world axes; the Space argument is ignored, whereas
		/// Unity's default and Space.Self move along the transform's own rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { position += translation; }
		public void Translate(Vector3 translation, Space relativeTo) { position += translation; }
		/// <summary>Turns a direction by this transform's rotation (Euler angles in degrees, applied z, x, then y).</summary>
		public Vector3 TransformDirection(Vector3 d)
		{
			Vector3 r = eulerAngles * (Mathf.PI / 180f);
			d = new Vector3(d.x * Mathf.Cos(r.z) - d.y * Mathf.Sin(r.z), d.x * Mathf.Sin(r.z) + d.y * Mathf.Cos(r.z), d.z);
			d = new Vector3(d.x, d.y * Mathf.Cos(r.x) - d.z * Mathf.Sin(r.x), d.y * Mathf.Sin(r.x) + d.z * Mathf.Cos(r.x));
			return new Vector3(d.x * Mathf.Cos(r.y) + d.z * Mathf.Sin(r.y), d.y, -d.x * Mathf.Sin(r.y) + d.z * Mathf.Cos(r.y));
		}

		/// <summary>
		/// Both overloads only add to the Euler angles and ignore the Space argument, unlike Unity,
		/// which rotates about world or local axes.
		/// </summary>
		public void Rotate(Vector3 angles) { eulerAngles += angles; }
		public void Rotate(Vector3 angles, Space relativeTo) { eulerAngles += angles; }
		public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }

		internal IEnumerable<Transform> Children() { return children; }
	}
}
