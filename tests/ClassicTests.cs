/*
 * Checks the classic mode through Game: each test starts a round with Game.Round(classic: true),
 * mostly stops SpawnScript with Game.Spawner and places prefab copies with Game.Make at a chosen
 * x, then drives time and input with Game.Do. Results come from the static ScoreScript counters,
 * from sound and animation lines in the output, and from Count. Assert.False on a GameObject
 * passes once it is destroyed, through the bool conversion of UnityEngine.Object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ClassicTests
{
	/// <summary>
	/// Counts the objects in Engine.objects named after the prefab with (Clone) appended, which is
	/// how Instantiate names its copies.
	/// </summary>
	static int Count(string prefab) { return Engine.objects.Count(g => g.name == prefab + "(Clone)"); }

	/// <summary>
	/// Waves start within 3 s; SpawnScript starts with randNum 30 and waitValue 1, and once the
	/// score is 1100 these become 25 and 0.45.
	/// </summary>
	[Fact]
	public void SpawnScriptSendsWavesThatQuickenWithTheScore()
	{
		Game.Round(classic: true);
		Game.Do("wait 3");
		Assert.True(Count("zombieLeft") + Count("zombieRight") + Count("civLeft") + Count("civRight") > 0);
		SpawnScript spawner = Game.Get<SpawnScript>("SpawnBox");
		Assert.Equal(30, spawner.randNum);
		Assert.Equal(1f, spawner.waitValue);
		ScoreScript.score = 1100;
		Game.Do("wait 3");
		Assert.Equal(25, spawner.randNum);
		Assert.Equal(0.45f, spawner.waitValue);
	}

	[Fact]
	public void AChainRaisesTheJumpButtonAndATankHoldsTheWaves()
	{
		Game.Round(classic: true);
		SpawnScript spawner = Game.Get<SpawnScript>("SpawnBox");
		spawner.checking = true;
		spawner.randNum = 1;
		ScoreScript.score = 650;
		// Waits at most 300 steps of 0.1 s, 30 s in all, for the chain to raise the Jump button to
		// z 1; it drops back to 25 after the chain sound.
		for (int i = 0; i < 300 && Game.At("Jump").z != 1; i++)
			Game.Do("wait 0.1");
		Assert.Equal(1, Game.At("Jump").z);
		Assert.Contains("  sound chainSound", Game.Do("wait 0.6"));
		Game.Do("wait 1");
		Assert.Equal(25, Game.At("Jump").z);
		spawner.randNum = 2;
		ScoreScript.score = 750;
		// Bounded like the loop above; randNum 2 at score 750 starts the boss battle, the tank
		// appears 1.1 s later and the zombie count stops rising.
		for (int i = 0; i < 300 && !SpawnScript.bossBattleOn; i++)
			Game.Do("wait 0.1");
		Game.Do("wait 1.1");
		Assert.Equal(1, Count("zombieTank"));
		int zombies = Count("zombieLeft") + Count("zombieRight");
		Game.Do("wait 2");
		Assert.True(Count("zombieLeft") + Count("zombieRight") <= zombies);
		Assert.True(SpawnScript.bossBattleOn);
		// A new round opened from the menu after Escape must send waves again.
		Game.Do("key Escape", "click Play", "click Backyard", "wait 3");
		Assert.True(Count("zombieLeft") + Count("zombieRight") + Count("civLeft") + Count("civRight") > 0);
	}

	[Fact]
	public void ShotsKillZombiesCiviliansAndAtLastTheTank()
	{
		Game.Round(classic: true);
		SpawnScript spawner = Game.Spawner();
		// Trace: 100 plus 10 for the zombie is 110, minus 50 for the civilian is 60, plus 100 for
		// the tank during the boss battle is 160.
		ScoreScript.score = 100;
		GameObject zombie = Game.Make(spawner.zombieRight, 20);
		Game.Do("touch Right", "wait 0.2");
		Assert.False(zombie);
		Assert.False(Game.Get<spawnplayer>("PlayerSpawner").p2[0]);
		Assert.Equal(110, ScoreScript.score);
		Assert.Equal(1, ScoreScript.zomKilled);
		Assert.Equal(1, Count("points10"));
		GameObject civilian = Game.Make(spawner.civRight, 20);
		Assert.Contains("  sound ow", Game.Do("touch Right", "wait 0.2"));
		Assert.False(civilian);
		Assert.Equal(60, ScoreScript.score);
		Assert.Equal(1, ScoreScript.civKilled);
		CollisionScript tank = Game.Make(spawner.zombieTank, -25).GetComponent<CollisionScript>();
		tank.tankHealth = 2;
		// With bossBattleOn false the shot only takes health from 2 to 1; the next shot, after the
		// flag is set, destroys the tank and clears the flag.
		Game.Do("touch Left", "wait 0.3");
		Assert.Equal(1, tank.tankHealth);
		SpawnScript.bossBattleOn = true;
		Game.Do("touch Left", "wait 0.3");
		Assert.False(tank);
		Assert.Equal(160, ScoreScript.score);
		Assert.Equal(1, ScoreScript.bossKilled);
		Assert.False(SpawnScript.bossBattleOn);
	}

	[Fact]
	public void ThePlayerTakesCoinsChestsAndCiviliansAndDiesToAZombie()
	{
		Game.Round(classic: true);
		SpawnScript spawner = Game.Spawner();
		GameObject coin = Game.Make(spawner.coin, 10);
		Assert.Contains("  sound coinSound", Game.Do("wait 0.6"));
		Assert.False(coin);
		Assert.Equal(10, ScoreScript.score);
		Game.Make(spawner.chest, 10);
		Game.Do("wait 0.6");
		Assert.Equal(11, ScoreScript.coins);
		Assert.Equal(11, ScoreScript.totalCoins);
		Assert.Equal(1, Count("coins"));
		int saved = ScoreScript.civSaved;
		GameObject civilian = Game.Make(spawner.civLeft, -10);
		Game.Do("wait 0.4");
		Assert.False(civilian);
		Assert.Equal(60, ScoreScript.score);
		Assert.Equal(saved + 1, ScoreScript.civSaved);
		Transform head = GameObject.Find("PlayerHead").transform;
		Game.Make(spawner.zombieLeft, -10);
		Assert.Contains("  anim stats StatsIn", Game.Do("wait 0.4"));
		Assert.Null(GameObject.Find("PlayerPrefab(Clone)"));
		Assert.False(head.rigidbody.isKinematic);
		Game.Do("wait 0.5");
		Assert.False(head);
	}

	[Fact]
	public void WallsDestroyWhatEntersAndBikesDestroyBullets()
	{
		Game.Round(classic: true);
		SpawnScript spawner = Game.Spawner();
		// A zombie made at x -50 is gone within 0.3 s; a bullet fired right at the bike at x 25 is
		// destroyed while the bike stays, and the stats screen comes in within 1 s.
		GameObject zombie = Game.Make(spawner.zombieRight, -50);
		Game.Do("wait 0.3");
		Assert.False(zombie);
		GameObject bike = Game.Make(spawner.cycle, 25);
		Game.Do("touch Right", "wait 0.2");
		Assert.False(Game.Get<spawnplayer>("PlayerSpawner").p2[0]);
		Assert.True(bike);
		Assert.Contains("  anim stats StatsIn", Game.Do("wait 1"));
	}

	[Fact]
	public void TheClassicTankFiresBulletsThatKillThePlayer()
	{
		Game.Round(classic: true);
		SpawnScript spawner = Game.Spawner();
		Game.Make(spawner.zombieTank, -30);
		Game.Do("wait 2.1");
		GameObject bullet = Game.Get("tankBullet(Clone)");
		float x = bullet.transform.position.x;
		Assert.Contains("  anim stats StatsIn", Game.Do("wait 2.2"));
		Assert.True(bullet.transform.position.x > x);
		Game.Do("wait 2");
		Assert.False(bullet);
	}
}
