// Stand-in for the Unity engine: vectors, time, input, rays, the application and the engine's small types.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// The nearest active collider that a camera's ray (along +z) meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			// This stub ignores ray.direction and checks only boxes straight ahead along +z from
			// the origin, unlike Unity, which casts along the ray's direction. The distance is
			// measured to the box's front face, and layers are not checked.
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (GameObject g in Engine.objects)
			{
				Collider c = g.GetComponent<Collider>();
				if (!g.activeSelf || !c)
					continue;
				Vector3 p = g.transform.position, h = c.size * 0.5f;
				float d = Math.Max(0, p.z - h.z - ray.origin.z);
				if (Math.Abs(ray.origin.x - p.x) < h.x && Math.Abs(ray.origin.y - p.y) < h.y && p.z + h.z >= ray.origin.z
					&& (d < hitInfo.distance || !hitInfo.collider && d == hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, distance = d };
			}
			return hitInfo.collider;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Escape, Menu }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum HideFlags { None, HideAndDontSave = 13 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets what is pressed for one frame.
	public static class Input
	{
		public static bool fire1;
		public static Vector3 mousePosition;
		public static List<KeyCode> keys = new List<KeyCode>();
		public static List<Touch> touches = new List<Touch>();

		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && fire1; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void Clear()
		{
			fire1 = false;
			keys.Clear();
			touches.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The level loads at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
			Engine.Log("load level " + index);
		}

		public static void Quit() { Engine.quit = true; }
	}

	public static class Resources
	{
		// Nothing is loaded that could be unloaded.
		public static void UnloadUnusedAssets() { }
	}
}
