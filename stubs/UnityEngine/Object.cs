// Stand-in for the Unity engine: Object, the base of all that the engine keeps, with Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
	public class Object
	{
		public string name;
		public HideFlags hideFlags;
		internal bool destroyed;

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		// Copies the hierarchy of original with its components and their fields, points references into the copied
		// hierarchy at the copy, names the copy's root <name>(Clone), wakes it and returns the copy of original.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, map);
			// Only public fields without NonSerialized are copied, whereas Unity also copies
			// private fields marked SerializeField.
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
							if (!f.IsDefined(typeof(NonSerializedAttribute)))
								f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.WakeTree(copy);
			return map[original];
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject c = new GameObject(g.name);
			c.layer = g.layer;
			c.activeSelf = g.activeSelf;
			c.transform.parent = parent;
			// Unity's copy also keeps the local scale, which this stub does not copy.
			c.transform.localPosition = g.transform.localPosition;
			c.transform.rotation = g.transform.rotation;
			map[g] = c;
			map[g.transform] = c.transform;
			foreach (Component k in g.components)
				if (!(k is Transform))
					map[k] = c.Attach((Component)Activator.CreateInstance(k.GetType()));
			foreach (Transform child in g.transform)
				Copy(child.gameObject, c.transform, map);
			return c;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (value is Object && map.TryGetValue((Object)value, out mapped))
				return mapped;
			Array array = value as Array;
			if (array == null)
				return value;
			array = (Array)array.Clone();
			for (int i = 0; i < array.Length; i++)
				array.SetValue(Remap(array.GetValue(i), map), i);
			return array;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		// The scripts destroy GameObjects only.
		public static void Destroy(Object obj, float t) { Engine.Destroy((GameObject)obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}
	}
}
