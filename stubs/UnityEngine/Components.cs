// Stand-in for the Unity engine: the components that the scripts use. No drawing, no sound output, no real physics:
// what plays is recorded in the engine's event log.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
		public void StartCoroutine_Auto(IEnumerator routine) { Engine.Run(this, routine); }
	}

	// Positions only: rotations are kept but do not turn positions, as every object of the game faces the camera.
	public class Transform : Component, IEnumerable
	{
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position;
				if (!ReferenceEquals(up, null))
					up.children.Remove(this);
				up = value;
				if (!ReferenceEquals(up, null))
					up.children.Add(this);
				position = p;
			}
		}

		public Vector3 position
		{
			get { return ReferenceEquals(up, null) ? localPosition : up.position + localPosition; }
			set { localPosition = ReferenceEquals(up, null) ? value : value - up.position; }
		}

		public void Translate(Vector3 translation) { localPosition += translation; }

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class Renderer : Component
	{
		public Material[] materials = new Material[1];
		public Material material { get { return materials[0]; } set { materials[0] = value; } }
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 o; offsets.TryGetValue(propertyName, out o); return o; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	// Remembers the clip that plays; clip is the one that Play() starts.
	public class Animation : Behaviour
	{
		public string clip, playing;

		public void Play() { Play(clip); }
		public void Play(string animation)
		{
			playing = animation;
			Engine.Log("anim " + gameObject.name + " " + animation);
		}
		public void Stop() { playing = null; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { PlayClipAtPoint(clip, transform.position); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.Log("sound " + (clip ? clip.name : "none")); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;

		// No real physics: nothing turns.
		public void AddTorque(float x, float y, float z) { }
	}

	// A box of the given size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class GUITexture : Behaviour
	{
	}

	// Looks along +z at pixelWidth x pixelHeight pixels, ten to a unit, centred on its position.
	public class Camera : Behaviour
	{
		public float pixelWidth { get { return 800; } }
		public float pixelHeight { get { return 480; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.activeSelf && g.GetComponent<Camera>())
						return g.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (position.x - pixelWidth / 2) / 10, c.y + (position.y - pixelHeight / 2) / 10, c.z), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) * 10 + pixelWidth / 2, (position.y - c.y) * 10 + pixelHeight / 2, position.z - c.z);
		}
	}
}
