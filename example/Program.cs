/*
 * Drives the game from standard input. Start resets the engine, points PlayerPrefs at the file
 * named by the PLAYERPREFS variable or the default, sets Levels.classic before the prefabs are
 * built, registers Levels.Build and loads level 0. Do turns each command into input for one frame,
 * a run of frames or a query, and every reply ends with Output, which drains the engine's log.
 * Reading stops at end of input or once Engine.quit is set.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The host: starts the game at the menu, takes commands on standard input, runs frames of 1/30 s and prints the
// events of each command, then the status line.
public static class Host
{
	const float Step = 1 / 30f;

	public static void Main(string[] args)
	{
		Console.Write(Start(args.Contains("classic")));
		string line;
		// quit is checked before each read, so a command that quits ends the loop without waiting
		// for another line.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			if (line.Trim() != "")
				Console.Write(Do(line.Trim()));
	}

	public static string Start(bool classic)
	{
		Engine.Reset();
		PlayerPrefs.path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		AndroidJNI.activityClass = "com/DalbeTec/BackyardZombiesLITE/AdmobActivity";
		Levels.classic = classic;
		Engine.BuildPrefabs(Levels.BuildPrefabs);
		Engine.buildLevel = Levels.Build;
		Engine.LoadLevel(0);
		Engine.Frame(Step);
		return Output();
	}

	public static string Do(string command)
	{
		// Splitting into at most two parts keeps names with spaces, such as "Main Camera", whole.
		string[] words = command.Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
			case "touch":
				Camera camera = Camera.main;
				// It takes the first active object in engine order whose position projects inside
				// the camera's 800x480 view and lies in front of it.
				GameObject target = Engine.objects.FirstOrDefault(g => g.active && g.name == arg && OnScreen(camera.WorldToScreenPoint(g.transform.position), camera));
				if (target == null)
				{
					Engine.log.Add("no " + arg + " on screen");
					break;
				}
				Vector3 p = camera.WorldToScreenPoint(target.transform.position);
				if (words[0] == "click")
				{
					Input.fire1 = true;
					Input.mousePosition = p;
				}
				else
					Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(p.x, p.y) });
				Engine.Frame(Step);
				break;
			case "key":
				// Only the stub's KeyCode names parse (Escape and Menu); any other word throws.
				Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), arg));
				Engine.Frame(Step);
				break;
			case "wait":
				// For example, "wait 1" runs round(1/(1/30)) = 30 frames, and "wait 0.01" rounds
				// 0.3 down to none.
				for (int n = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Step); n > 0; n--)
					Engine.Frame(Step);
				break;
			case "show":
				// Sorting on !active puts active objects first, and the sort keeps engine order
				// among equals.
				GameObject g = Engine.objects.Where(o => o.name == arg).OrderBy(o => !o.active).FirstOrDefault();
				if (g == null)
					Engine.log.Add("no " + arg);
				else
				{
					Renderer r = g.renderer;
					TextMesh t = g.GetComponent<TextMesh>();
					Animation a = g.animation;
					Engine.log.Add(arg + " active=" + g.active.ToString().ToLower() + " pos=" + Text(g.transform.position) + " material=" + (r && r.material ? r.material.name : "none")
						+ " text=" + (t ? t.text : "none") + " anim=" + (a ? (a.enabled ? "on" : "off") + (a.playing != null ? "," + a.playing : "") : "none"));
				}
				break;
			default:
				Engine.log.Add("unknown command: " + command);
				break;
		}
		return Output();
	}

	static bool OnScreen(Vector3 p, Camera camera)
	{
		// z > 0 keeps objects behind the camera out. For example, a point level with the camera
		// projects to (400,240).
		return p.x >= 0 && p.x < camera.pixelWidth && p.y >= 0 && p.y < camera.pixelHeight && p.z > 0;
	}

	static string Text(Vector3 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##},{1:0.##},{2:0.##})", v.x, v.y, v.z);
	}

	static string Output()
	{
		// Clearing the log means each reply shows only the events of its own command.
		string events = string.Concat(Engine.log.Select(e => "  " + e + "\n"));
		Engine.log.Clear();
		return events + "level=" + Application.loadedLevel + " camera=" + Text(Camera.main.transform.position) + " score=" + ScoreScript.score
			+ " hi=" + ScoreScript.hiScore + " coins=" + ScoreScript.coins + " total=" + ScoreScript.totalCoins + "\n";
	}
}
