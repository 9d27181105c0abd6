// Stand-in for the Unity engine: renderers, colliders, cameras, sound, animation and particles. Each records
// what it was asked to do (picture, clip, playing) so that a run or a test can read it; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Color color = Color.white;

		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		Material _material;

		public bool enabled = true;

		/// <summary>This renderer's own material; an assigned material is copied, as Unity instances it.</summary>
		public Material material
		{
			get { return _material ?? (_material = new Material()); }
			set { _material = value == null ? null : new Material(value); }
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		/// <summary>The middle of the collider box in the world (the stand-in's own, for the player to aim at).</summary>
		public virtual Vector3 worldCenter { get { return transform.position; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;

		public override Vector3 worldCenter
		{
			get
			{
				Vector3 s = transform.localScale;
				return transform.position + new Vector3(center.x * s.x, center.y * s.y, center.z * s.z);
			}
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip last asked for ("" for the default clip) and whether it is still playing.</summary>
		public string lastClip;
		public bool isPlaying;

		public bool Play() { return Play(""); }
		public bool Play(string clipName) { lastClip = clipName; isPlaying = true; return true; }
		public void CrossFade(string clipName) { Play(clipName); }
		public void Stop() { isPlaying = false; }
		public void Stop(string clipName) { if (lastClip == clipName) isPlaying = false; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Every clip played at a point, in order (PlayClipAtPoint makes no source to read it from).</summary>
		public static readonly List<string> clipsPlayedAtPoint = new List<string>();

		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying;
		/// <summary>The name of the clip this source last played, one-shots included.</summary>
		public string lastPlayed;

		public void Play() { isPlaying = true; lastPlayed = clip == null ? null : clip.name; }
		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip oneShot)
		{
			if (oneShot == null)
				throw new System.ArgumentNullException("clip");
			lastPlayed = oneShot.name;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (clip == null)
				throw new System.ArgumentNullException("clip");
			clipsPlayedAtPoint.Add(clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			PlayClipAtPoint(clip, position);
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	/// <summary>An orthographic camera looking along +z from its transform.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.camera;
			}
		}

		public static Camera mainCamera { get { return main; } }

		float HalfWidth { get { return orthographicSize * (Screen.width * rect.width) / (Screen.height * rect.height); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float vx = (p.x / Screen.width - rect.x) / rect.width;
			float vy = (p.y / Screen.height - rect.y) / rect.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (vx * 2f - 1f) * HalfWidth, c.y + (vy * 2f - 1f) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			float vx = ((w.x - c.x) / HalfWidth + 1f) / 2f;
			float vy = ((w.y - c.y) / orthographicSize + 1f) / 2f;
			return new Vector3((vx * rect.width + rect.x) * Screen.width, (vy * rect.height + rect.y) * Screen.height, w.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward);
		}
	}
}
