// Stand-in for the Unity engine: PlayerPrefs, kept in a plain text file that the host names, one key=value a line.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = "playerprefs.txt";
		static Dictionary<string, int> prefs;

		public static string path { get { return file; } set { file = value; prefs = null; } }

		static Dictionary<string, int> Prefs()
		{
			if (prefs == null)
				prefs = File.Exists(file) ? File.ReadLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2)
					.ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			Prefs().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Prefs()[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
