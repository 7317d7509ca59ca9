using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example as a player would: start, commands, and the objects on screen.
static class Game
{
	public static string prefs;

	// Starts the example at the menu on a new PlayerPrefs file that holds the given lines.
	public static string Start(string lines = "", bool classic = false)
	{
		SpawnScript.bossBattleOn = false;
		prefs = Path.GetTempFileName();
		File.WriteAllText(prefs, lines);
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		return Host.Start(classic);
	}

	// Starts a round in the level from a new game; its objects are awake and nothing has run yet.
	public static string Round(string level = "Backyard", string lines = "L1=1\nL2=1", bool classic = false)
	{
		Start(lines, classic);
		return Do("click Play", "click " + level);
	}

	public static string Do(params string[] commands) { return string.Concat(commands.Select(Host.Do)); }

	public static GameObject Get(string name) { return Engine.objects.Where(g => g.name == name).OrderBy(g => !g.active).FirstOrDefault(); }

	public static T Get<T>(string name) where T : Component { return Get(name).GetComponent<T>(); }

	public static Vector3 At(string name) { return Get(name).transform.position; }

	// The pool once warmed up, stopped from spawning at random: the test spawns what it needs.
	public static Pool Pool()
	{
		Pool pool = Get<Pool>("ScriptBox");
		Do("wait 0.1");
		pool.enabled = false;
		Do("wait 2.3");
		return pool;
	}

	// SpawnScript, stopped before it runs: the test instantiates its prefabs where it needs them.
	public static SpawnScript Spawner()
	{
		SpawnScript spawner = Get<SpawnScript>("SpawnBox");
		spawner.enabled = false;
		return spawner;
	}

	public static GameObject Make(Transform prefab, float x)
	{
		return ((Transform)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, 0), Quaternion.identity)).gameObject;
	}
}
