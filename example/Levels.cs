/*
 * Builds every object of the game in code: BuildPrefabs makes the template objects once and keeps
 * them in the static fields, and Build, which the host hands to the engine, makes the objects of a
 * level and wires its scripts to those templates. Wire fills each script's public fields by name
 * through reflection, so a name that matches no field throws at build time. BuildPrefabs must run
 * before Build, and classic must be set before BuildPrefabs, because both methods read it and Menu
 * and Round read the fields. Both sets of enemy templates are always built; classic decides only
 * which set Round hands to a spawner, and which collision scripts the player and bullets get.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The host's part of the levels: builds the prefabs and levels 0 and 1 in code, as Unity's scenes and assets held them.
// Unity scenes and art are not written: materials, clips and animation clips are named blanks.
public static class Levels
{
	/// <summary>
	/// Read by BuildPrefabs to pick the player's collision scripts and by Round to pick between
	/// SpawnScript and Pool.
	/// </summary>
	public static bool classic;
	/// <summary>
	/// Templates kept between levels. In the next two lines, zLeft to enemyBullet feed Pool when
	/// classic is off, and zombieLeft to zombieTank feed SpawnScript when it is on.
	/// </summary>
	static GameObject player, bullet1, bullet2, background, scoreBox, points10, points50, pointsNeg50, coins;
	static GameObject zLeft, zRight, cLeft, cRight, coin, zFly, zChain, zTank, zCycle, enemyBullet;
	static GameObject zombieLeft, zombieRight, civLeft, civRight, zombieChain, zombieFly, coinC, chest, cycle, zombieTank;

	/// <summary>
	/// A collider is added only when w &gt; 0, so h counts only then, and the box is always 2 deep.
	/// For example, Make("Jump", 20, 9, 0, 8, 4, 0, controls), with controls at z=-10, sits at
	/// world (20,9,-10) with an 8x4x2 box.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, float w = 0, float h = 0, int layer = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		g.layer = layer;
		// The parent is set before localPosition so that x, y and z are taken relative to the
		// parent. Setting the parent keeps the world position, so setting it afterwards would make
		// the offset a world position instead.
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		if (w > 0)
			g.AddComponent<Collider>().size = new Vector3(w, h, 2);
		return g;
	}

	/// <summary>
	/// Each call makes a new Material, so objects painted with the same name still do not share an
	/// instance.
	/// </summary>
	static GameObject Paint(GameObject g, string material)
	{
		g.AddComponent<Renderer>().material = new Material { name = material };
		return g;
	}

	// Adds the script and sets its fields by name from the pairs; a Material or AudioClip field left empty gets a
	// blank named after the field.
	static T Wire<T>(GameObject g, params object[] pairs) where T : Component
	{
		T c = g.AddComponent<T>();
		// The pairs alternate field name and value, so an odd count runs past the end of the
		// array. A GameObject given for a Transform field is replaced by its transform; every
		// other value is stored as given.
		for (int i = 0; i < pairs.Length; i += 2)
		{
			FieldInfo f = typeof(T).GetField((string)pairs[i]);
			f.SetValue(c, pairs[i + 1] is GameObject && f.FieldType == typeof(Transform) ? ((GameObject)pairs[i + 1]).transform : pairs[i + 1]);
		}
		// This runs after the pairs, so a value that was given is never overwritten by a blank.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (!f.IsStatic && f.GetValue(c) == null && (f.FieldType == typeof(Material) || f.FieldType == typeof(AudioClip)))
				f.SetValue(c, f.FieldType == typeof(Material) ? new Material { name = f.Name } : (object)new AudioClip { name = f.Name });
		return c;
	}

	/// <summary>
	/// For example, Mover("zLeft", 9, 4, 6, "isLeft") gives layer 9, a 4x6x2 box and
	/// MovementScript.isLeft = true. The flag must name a public field of MovementScript.
	/// </summary>
	static GameObject Mover(string name, int layer, float w, float h, string flag)
	{
		GameObject g = Make(name, 0, 0, 0, w, h, layer);
		Wire<MovementScript>(g, flag, true);
		return g;
	}

	/// <summary>
	/// Score popups get no collider, since w is 0, and a MovementScript with no flag set.
	/// </summary>
	static GameObject Popup(string name, string text)
	{
		GameObject g = Make(name, 0, 0, 0);
		g.AddComponent<TextMesh>().text = text;
		Wire<MovementScript>(g);
		return g;
	}

	static GameObject Effect(string name)
	{
		GameObject g = Make(name, 0, 0, 0);
		Wire<DeathKill>(g);
		return g;
	}

	/// <summary>
	/// The tank is on layer 20 with an 8x8 box. The launcher and gun children sit at local (2,2,0)
	/// and (4,0,0) and have kinematic rigidbodies but no colliders. They are returned through out
	/// parameters for the caller to wire.
	/// </summary>
	static GameObject Tank(string name, out GameObject launcher, out GameObject tankGun)
	{
		GameObject t = Make(name, 0, 0, 0, 8, 8, 20);
		launcher = Make("launcher", 2, 2, 0, 0, 0, 0, t);
		tankGun = Make("tankGun", 4, 0, 0, 0, 0, 0, t);
		launcher.AddComponent<Rigidbody>().isKinematic = true;
		tankGun.AddComponent<Rigidbody>().isKinematic = true;
		return t;
	}

	static void Classic(GameObject g, string flag)
	{
		// It reads the popup and coin fields when it is called, so they must already be built;
		// otherwise the script gets null for them.
		Wire<CollisionScript>(g, flag, true, "points10", points10, "points50", points50, "pointsN50", pointsNeg50, "coins", coins, "pAudio", player);
	}

	public static void BuildPrefabs()
	{
		// The popups come first because every Classic call below copies them into its
		// CollisionScript.
		points10 = Popup("points10", "+10");
		points50 = Popup("points50", "+50");
		pointsNeg50 = Popup("pointsNeg50", "-50");
		coins = Popup("coins", "+10 coins");
		player = Make("PlayerPrefab", 0, 0, 0, 3, 6, 10);
		player.AddComponent<Animation>().clip = "PlayerPrefab Animation";
		player.AddComponent<AudioSource>();
		// Parts 0 to 4 are the painted body parts. Parts 5 and 6, ShotLeft and ShotRight, sit at
		// (-3,1) and (3,1) from the player and get no material. For example, i=2 puts PlayerGun at
		// (1,0.5).
		string[] names = { "PlayerHead", "PlayerTorso", "PlayerGun", "PlayerLeg1", "PlayerLeg2", "ShotLeft", "ShotRight" };
		float[] xs = { 0, 0, 1, -0.5f, 0.5f, -3, 3 }, ys = { 2.5f, 0.5f, 0.5f, -2, -2, 1, 1 };
		GameObject[] parts = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			parts[i] = Make(names[i], xs[i], ys[i], 0, 0, 0, 0, player);
			parts[i].AddComponent<Rigidbody>().isKinematic = true;
			if (i < 5)
				Paint(parts[i], names[i]);
		}
		parts[2].AddComponent<Animation>().clip = "PlayerGun Animation";
		// The two bullets are alike, on layer 8 with a 2x1 box; only the BulletMove flag that is
		// set tells them apart.
		bullet1 = Paint(Make("Bullet1", 0, 0, 0, 2, 1, 8), "bullet");
		Wire<BulletMove>(bullet1, "bullet1", true);
		bullet2 = Paint(Make("Bullet2", 0, 0, 0, 2, 1, 8), "bullet");
		Wire<BulletMove>(bullet2, "bullet2", true);
		// With classic off, only the player gets a collision script (PlayerCollision); the bullets
		// get none.
		if (classic)
		{
			Classic(player, "isPlayer");
			Classic(bullet1, "isBullet");
			Classic(bullet2, "isBullet");
		}
		else
			Wire<PlayerCollision>(player);
		background = Paint(Make("Background", 0, 0, 0), "Background");
		scoreBox = Make("ScoreBox", 0, 0, 0);
		// The Unlocked popup is built here and kept only in ScoreScript's unlock field.
		Wire<ScoreScript>(scoreBox, "pHead", parts[0], "pTorso", parts[1], "pWeapon", parts[2], "pLeg1", parts[3], "pLeg2", parts[4],
			"pBullet", bullet1, "pBullet2", bullet2, "background", background, "unlock", Popup("Unlocked", "Achievement unlocked"));

		// Layers used: 9 zombies and flyers, 12 civilians, 17 chain, 13 cycle, 20 tank, 18 enemy
		// bullets, 0 coins. Each non-classic template has a trigger script except zCycle, which
		// gets only its MovementScript.
		zLeft = Mover("zLeft", 9, 4, 6, "isLeft");
		Wire<ZombieCollision>(zLeft);
		zRight = Mover("zRight", 9, 4, 6, "isRight");
		Wire<ZombieCollision>(zRight);
		cLeft = Mover("cLeft", 12, 3, 6, "isLeft");
		Wire<CivTrigger>(cLeft);
		cRight = Mover("cRight", 12, 3, 6, "isRight");
		Wire<CivTrigger>(cRight);
		coin = Mover("coin", 0, 2, 2, "isCoin");
		Wire<CoinTrigger>(coin);
		zFly = Mover("zFly", 9, 4, 4, "isFly");
		Wire<flyerDeath>(zFly);
		zChain = Mover("zChain", 17, 4, 6, "isChain");
		Wire<chainTrigger>(zChain);
		zCycle = Mover("zCycle", 13, 6, 5, "isCycle");
		GameObject launcher, tankGun;
		zTank = Tank("zTank", out launcher, out tankGun);
		Wire<TankTrigger>(zTank, "launcher", launcher, "tankGun", tankGun);
		enemyBullet = Make("enemyBullet", 0, 0, 0, 1, 1, 18);
		Wire<BulletMove>(enemyBullet, "enemBullet", true);

		// Built even when classic is off. Each template's CollisionScript flag can differ from its
		// mover flag: zombieFly is flagged isZombie, and chest moves as isCoin but collides as
		// isChest.
		zombieLeft = Mover("zombieLeft", 9, 4, 6, "isLeft");
		Classic(zombieLeft, "isZombie");
		zombieRight = Mover("zombieRight", 9, 4, 6, "isRight");
		Classic(zombieRight, "isZombie");
		civLeft = Mover("civLeft", 12, 3, 6, "isLeft");
		Classic(civLeft, "isCivilian");
		civRight = Mover("civRight", 12, 3, 6, "isRight");
		Classic(civRight, "isCivilian");
		zombieChain = Mover("zombieChain", 17, 4, 6, "isChain");
		Classic(zombieChain, "isChain");
		zombieFly = Mover("zombieFly", 9, 4, 4, "isFly");
		Classic(zombieFly, "isZombie");
		coinC = Mover("coin", 0, 2, 2, "isCoin");
		Classic(coinC, "isCoin");
		chest = Mover("chest", 0, 3, 3, "isCoin");
		Classic(chest, "isChest");
		cycle = Mover("cycle", 13, 6, 5, "isCycle");
		Classic(cycle, "isCycle");
		// This reuses the launcher and tankGun locals. From here on they hold zombieTank's
		// children, which TankScript gets below, while zTank's TankTrigger keeps its own.
		zombieTank = Tank("zombieTank", out launcher, out tankGun);
		Classic(zombieTank, "isTank");
		// Kept only in TankScript's bullet field.
		GameObject tankBullet = Make("tankBullet", 0, 0, 0, 1, 1, 18);
		Wire<BulletMove>(tankBullet, "enemBullet", true);
		Classic(tankBullet, "isEnemyBullet");
		Wire<TankScript>(zombieTank, "tankGun", tankGun, "launcher", launcher, "bullet", tankBullet);
	}

	public static void Build(int level)
	{
		// Only 0 builds the menu; any other number, negative ones included, builds a round.
		if (level == 0)
			Menu();
		else
			Round();
	}

	// Screens at x=0 (main), 100 (shop), 200 (level select), -100 (extras) and 300 (achievements).
	static void Menu()
	{
		// The camera at z=-50 looks along +z, so everything built below is in front of it.
		Make("Main Camera", 0, 1, -50).AddComponent<Camera>();
		// A second ScoreBox copy is made only if none named "ScoreBox(Clone)" is found, the name
		// Unity gives an instantiated copy.
		if (GameObject.Find("ScoreBox(Clone)") == null)
			Object.Instantiate(scoreBox, Vector3.zero, Quaternion.identity);
		string[] main = { "Play", "Shop", "Extras", "Achievements", "Quit" };
		// The main buttons are stacked at x=0 with y = 10, 4, -2, -8 and -14.
		for (int i = 0; i < 5; i++)
			Make(main[i], 0, 10 - 6 * i, 0, 6, 4);
		float[,] backs = { { 135, -20 }, { 230, -18 }, { -100, -15 }, { 300, -18 } };
		for (int i = 0; i < 4; i++)
			Make("Back", backs[i, 0], backs[i, 1], 0, 6, 4);
		// The locks sit at z=-2, in front of Beach and City, so a ray from the camera meets a lock
		// before the level button behind it.
		Make("Backyard", 185, 0, 0, 6, 4);
		Make("Beach", 200, 0, 0, 6, 4);
		Make("City", 215, 0, 0, 6, 4);
		GameObject beachLock = Make("Lock", 200, 0, -2, 6, 4), cityLock = Make("Lock", 215, 0, -2, 6, 4);

		string[] previews = { "SSomeKid", "SSoldier", "SNinja", "SArcher", "SMagician", "SMonkey", "SPirate", "SChicken", "SBeach1", "SCity1" };
		string[] models = { "SomeKidg", "Soldierg", "Ninjag", "Archerg", "Magiciang", "Monkeyg", "Pirateg", "Chickeng", "Beachg", "Cityg" };
		// Both lists alternate field name and value for Wire. The shop list starts with the two
		// locks.
		List<object> menu = new List<object>(), shop = new List<object> { "beachLock", beachLock, "cityLock", cityLock };
		// The ten preview buttons run along y=20 from x=64 to x=136 in steps of 8. Only the first
		// model, SomeKidg, is placed at (80,3.5,-15); the other nine go to (100,0,20).
		for (int i = 0; i < 10; i++)
		{
			Make(previews[i], 64 + 8 * i, 20, 0, 6, 3);
			menu.Add(models[i]);
			menu.Add(i == 0 ? Make(models[i], 80, 3.5f, -15) : Make(models[i], 100, 0, 20));
		}
		GameObject grid = Make("Grid", 85, -20, 0);
		Make("SSomeKid1", -5, 15, -10, 6, 6, 0, grid);
		string[] buys = { "BSoldier1", "BNinja1", "BArcher1", "BMagician1", "BMonkey1", "BPirate1", "BChicken1", "BBeach1", "BCity1" };
		string[] selects = { "soldierSelect", "ninjaSelect", "archerSelect", "magicianSelect", "monkeySelect", "pirateSelect", "chickenSelect", "beachSelect", "citySelect" };
		// The buy buttons form two rows, y=-5 and y=-15. For example, i=3 puts BMagician1 at
		// (80,-15).
		float[] bx = { 90, 100, 110, 80, 90, 100, 110, 125, 125 }, by = { -5, -5, -5, -15, -15, -15, -15, -5, -15 };
		for (int i = 0; i < 9; i++)
		{
			GameObject buy = Make(buys[i], bx[i], by[i], 0, 6, 6);
			// For the first seven, the leading B becomes S ("BSoldier1" gives "SSoldier1"). The
			// last two capitalise the select name ("beachSelect" gives "BeachSelect"). Each one is
			// a child at local z=100, well behind its buy button.
			string select = i < 7 ? "S" + buys[i].Substring(1) : char.ToUpper(selects[i][0]) + selects[i].Substring(1);
			shop.Add(selects[i]);
			shop.Add(Make(select, 0, 0, 100, 6, 6, 0, buy));
			GameObject x = Make("x" + (i + 1), 0, 0, -1, 0, 0, 0, buy);
			x.AddComponent<Animation>().enabled = false;
			menu.Add(x.name);
			menu.Add(x);
		}
		Wire<ShopScript>(Make("ShopScript", 0, 0, 0), shop.ToArray());

		Make("Wall", -110, 0, 0, 6, 4);
		Make("Reset", -90, 0, 0, 6, 4);
		// The twelve achievements form a grid four across and three down: i=5 gives x = 270+8*1 =
		// 278 and y = 15-8*1 = 7. Each lock lies over its achievement at z=-1.
		for (int i = 0; i < 12; i++)
		{
			Make("Achieve" + (i + 1), 270 + 8 * (i % 4), 15 - 8 * (i / 4), 0, 6, 6);
			Make("Lock" + (i + 1), 270 + 8 * (i % 4), 15 - 8 * (i / 4), -1, 6, 6);
		}
		// This must come after the preview loop, because "temp" takes menu[1], the SomeKidg object
		// (menu[0] is its name). BOX is a child of Grid, at world (80,-5,1).
		menu.AddRange(new object[] { "temp", menu[1], "BOX", Make("BOX", -5, 15, 1, 0, 0, 0, grid), "preview", Paint(Make("Preview", 315, 5, 0), "preview"),
			"loading", Make("loading", 200, 0, 100), "free", Make("free", -100, -40, 0) });
		Wire<MenuScript>(Make("MenuScript", 0, 0, 0), menu.ToArray());
		Wire<AdmobPluginCall>(Make("Admob", 0, 0, 0));
	}

	// The player at x=0 on the plane z=0, spawn points near the screen's edges, touch targets in front at z=-10.
	static void Round()
	{
		// The camera sits nearer than the menu's, at z=-35.
		GameObject camera = Make("Main Camera", 0, 1, -35);
		camera.AddComponent<Camera>();
		Wire<cameramove>(camera);
		// The touch targets are children of controls, so Jump, Left and Right end up at z=-10 in
		// the world.
		GameObject spawner = Make("PlayerSpawner", 0, 0, 0), controls = Make("controlButtons", 0, 0, -10);
		spawner.AddComponent<AudioSource>();
		GameObject jump = Make("Jump", 20, 9, 0, 8, 4, 0, controls);
		Make("Left", -25, -15, 0, 10, 6, 0, controls);
		Make("Right", 25, -15, 0, 10, 6, 0, controls);
		GameObject retry = Make("Retry", -8, -5, -10, 6, 4), home = Make("Home", 8, -5, -10, 6, 4), stats = Make("stats", 0, 12, -5);
		retry.AddComponent<Animation>().clip = "ButtonIn";
		home.AddComponent<Animation>().clip = "ButtonIn";
		stats.AddComponent<Animation>().clip = "StatsIn";
		// The three stat objects start inactive (see Stat).
		Wire<spawnplayer>(spawner, "player", player, "projectile", bullet1, "projectile2", bullet2, "pausebutton", Paint(Make("Pause", 35, 20, -10, 6, 4), "pausedTex"),
			"coverObject", Make("coverObject", 0, 0, 50), "controlButtons", controls, "stats", stats, "statZ", Stat<StatZ>("statZ", 9),
			"statC", Stat<StatC>("statC", 7), "bCoins", Stat<StatBonusCoins>("bCoins", 5), "button1", retry, "button2", home, "loading", Make("loading", -1, 2.5f, 100));
		if (classic)
		{
			Wire<SpawnScript>(Make("SpawnBox", 0, -60, 0), "zombieLeft", zombieLeft, "zombieRight", zombieRight, "civLeft", civLeft, "civRight", civRight,
				"zombieChain", zombieChain, "zombieFly", zombieFly, "coin", coinC, "chest", chest, "cycle", cycle, "zombieTank", zombieTank,
				"spawnLeft1", Make("spawnLeft1", -38, 0, 0), "spawnRight2", Make("spawnRight2", 38, 0, 0), "spawnLeft3", Make("spawnLeft3", -38, 3, 0),
				"spawnRight4", Make("spawnRight4", 38, 0, 0));
			// Moving Jump to world z=25 gives it local (20,9,35) under controls. Physics.Raycast
			// keeps the nearest hit, so any collider nearer the camera over the same spot is hit
			// first.
			jump.transform.position = new Vector3(20, 9, 25);
			// The walls stand at x=±60, outside the spawn points at ±38.
			Wire<CollisionScript>(Make("Wall", -60, 0, 0, 10, 60), "isInvisWall", true);
			Wire<CollisionScript>(Make("Wall", 60, 0, 0, 10, 60), "isInvisWall", true);
		}
		else
		{
			GameObject box = Make("ScriptBox", 0, -60, 0);
			box.AddComponent<AudioSource>();
			// Each call here builds the effects and spawn points anew. right1 and right2 share
			// (38,0,0), while left2 is 3 units above left1.
			Wire<Pool>(box, "zLeft", zLeft, "zRight", zRight, "cLeft", cLeft, "cRight", cRight, "coin", coin, "zFly", zFly, "zChain", zChain, "zTank", zTank,
				"zCycle", zCycle, "zDeath", Effect("zDeath"), "cDeath", Effect("cDeath"), "tankDeath", Effect("tankDeath"), "flyDeath", Effect("flyDeath"),
				"points10", points10, "points50", points50, "pointsNeg50", pointsNeg50, "enemyBullet", enemyBullet, "jump", Effect("jump"), "watchOut", Effect("watchOut"),
				"left1", Make("left1", -38, 0, 0), "left2", Make("left2", -38, 3, 0), "right1", Make("right1", 38, 0, 0), "right2", Make("right2", 38, 0, 0),
				"jumpArea", Make("jumpArea", 0, 12, 0), "watchOutArea", Make("watchOutArea", 0, 12, 0), "audio1", box);
			// Two kinds of wall: the invisible ones at ±46 flagged isInvis, and plain ones at ±60.
			Wire<TriggerScript>(Make("InvisibleWall", -46, 0, 0, 10, 60), "isInvis", true);
			Wire<TriggerScript>(Make("InvisibleWall", 46, 0, 0, 10, 60), "isInvis", true);
			Wire<TriggerScript>(Make("Wall", -60, 0, 0, 10, 60));
			Wire<TriggerScript>(Make("Wall", 60, 0, 0, 10, 60));
		}
		Wire<spawnbackground>(Make("spawnbackground", 0, 0, 30), "background1", background);
		GameObject score = Make("Score", -30, 20, -5);
		score.AddComponent<TextMesh>();
		Wire<ScoreGui>(score);
		// The tap markers have no collider, so rays pass through them.
		Wire<tutorial>(Make("tutorial", 0, 0, 0), "tap1", Make("tap1", -20, 2, 20), "tap2", Make("tap2", 20, 2, 20), "tap3", Make("tap3", 0, 2, 20));
		Wire<scrolll>(Paint(Make("sky", 0, 15, 40), "sky"), "num", 0.1f);
		Wire<AnimatedUVs>(Paint(Make("ground", 0, -10, 40), "ground"));
	}

	/// <summary>
	/// The object starts inactive and is placed at x=0, z=-5, at the given height (9, 7 and 5 in
	/// Round).
	/// </summary>
	static GameObject Stat<T>(string name, float y) where T : Component
	{
		GameObject g = Make(name, 0, y, -5);
		g.AddComponent<TextMesh>();
		g.AddComponent<T>();
		g.active = false;
		return g;
	}
}
