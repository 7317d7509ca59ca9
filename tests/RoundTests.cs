/*
 * Checks the standard round: Game.Round starts Backyard or the given level with L1 and L2
 * unlocked, and most tests then call Game.Pool, which lets the pool warm up, stops its random
 * spawning and waits. A test then starts one spawn coroutine of Pool, fires with touch commands
 * and checks the pooled objects' active flags, the ScoreScript counters and the output lines.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	[Fact]
	public void ARoundStartsWithThePlayerPoolsTutorialBackgroundAndScore()
	{
		Game.Round();
		Assert.Equal(1, ScoreScript.level);
		Assert.True(Game.Get("PlayerPrefab(Clone)").active);
		Assert.Equal("yardmat", Game.Get<Renderer>("Background(Clone)").material.name);
		Assert.All(Game.Get<spawnplayer>("PlayerSpawner").p1, b => Assert.False(b.active));
		Pool pool = Game.Get<Pool>("ScriptBox");
		Game.Do("wait 0.4");
		Assert.All(pool.zL.Concat(pool.cR).Concat(pool.coinss).Concat(pool.chains), g => Assert.False(g.active));
		Assert.Equal(new Vector3(-20, 2, -5), Game.At("tap1"));
		Assert.Equal("0", Game.Get<TextMesh>("Score").text);
		Game.Do("wait 2.5");
		Assert.Equal(1f, pool.wait);
		Assert.Contains(pool.zL.Concat(pool.zR).Concat(pool.cL).Concat(pool.cR), g => g.active);
	}

	[Fact]
	public void SpawningQuickensWithTheScoreInTheCityAndNoTutorialRuns()
	{
		Game.Round("City");
		Pool pool = Game.Get<Pool>("ScriptBox");
		Game.Do("wait 2.2");
		Assert.Equal(0.5f, pool.wait);
		Assert.Equal(6, pool.rangeValue);
		ScoreScript.score = 1600;
		Game.Do("wait 2");
		Assert.Equal(0.4f, pool.wait);
		Assert.Equal(13, pool.rangeValue);
		Assert.Equal(new Vector3(-20, 2, 20), Game.At("tap1"));
	}

	[Fact]
	public void TouchingLeftOrRightFiresAPooledBulletThatWay()
	{
		Game.Round();
		Game.Pool();
		spawnplayer player = Game.Get<spawnplayer>("PlayerSpawner");
		Assert.Contains("  sound " + ScoreScript.myClip.name + "\n  anim PlayerGun ShootAnimLeft\n", Game.Do("touch Left"));
		Assert.Equal(-1, Game.Get<Renderer>("PlayerHead").material.mainTextureScale.x);
		Assert.Contains("anim PlayerGun ShootAnim\n", Game.Do("touch Right"));
		Assert.Equal(1, Game.Get<Renderer>("PlayerHead").material.mainTextureScale.x);
		float left = player.p1[0].transform.position.x, right = player.p2[0].transform.position.x;
		Game.Do("wait 0.1");
		Assert.True(player.p1[0].transform.position.x < left && player.p2[0].transform.position.x > right);
		Assert.Equal(2, ScoreScript.shotsFired);
		Assert.Equal(2, ScoreScript.totalShots);
		Assert.Contains("anim PlayerGun PlayerGun Animation", Game.Do("wait 1"));
		Assert.False(player.p1[0].active || player.p2[0].active);
	}

	[Fact]
	public void BulletsKillZombiesAndFlyersForTenPointsWithEffects()
	{
		Game.Round();
		Pool pool = Game.Pool();
		pool.StartCoroutine(pool.SpawnzL());
		Game.Do("touch Left", "wait 0.4");
		Assert.False(pool.zL[0].active);
		Assert.Equal(10, ScoreScript.score);
		Assert.Equal(1, ScoreScript.zomKilledTemp);
		Assert.Equal(1, ScoreScript.zomKilled);
		Assert.Contains(Pool.deaths, d => d.active);
		Assert.Contains(Pool.p1, p => p.active);
		pool.StartCoroutine(pool.SpawnFly());
		Game.Do("touch Left", "wait 0.4");
		Assert.False(pool.flyers[0].active);
		Assert.Equal(20, ScoreScript.score);
		Assert.Contains(Pool.deathsF, d => d.active);
	}

	[Fact]
	public void TheTankTakesHitsUntilItsHealthRunsOutThenSpawningResumes()
	{
		Game.Round();
		Pool pool = Game.Pool();
		pool.StartCoroutine(pool.SpawnTank());
		Assert.True(pool.watchOuts[0].active);
		Game.Do("wait 1.1");
		TankTrigger tank = pool.tanks[0].GetComponent<TankTrigger>();
		Assert.Equal(39, tank.health);
		tank.health = 2;
		Pool.spawning = true;
		Game.Do("touch Left", "wait 0.4");
		Assert.Equal(1, tank.health);
		Assert.True(tank.gameObject.active);
		Game.Do("touch Left", "wait 0.4");
		Assert.False(tank.gameObject.active);
		Assert.Equal(40, tank.health);
		Assert.Equal(20, ScoreScript.score);
		Assert.Equal(1, ScoreScript.bossKilled);
		Assert.False(Pool.spawning);
		Assert.Contains(Pool.deathsT, d => d.active);
	}

	[Fact]
	public void ChainZombiesAndTheInvisibleWallsStopBullets()
	{
		Game.Round();
		Pool pool = Game.Pool();
		spawnplayer player = Game.Get<spawnplayer>("PlayerSpawner");
		pool.StartCoroutine(pool.SpawnChain());
		Assert.True(pool.jumps[0].active);
		Game.Do("touch Right", "wait 0.3");
		Assert.False(player.p2[0].active);
		Assert.True(pool.chains[0].active);
		Game.Do("touch Left", "wait 0.2");
		Assert.True(player.p1[0].active);
		Game.Do("wait 0.3");
		Assert.False(player.p1[0].active);
		Assert.Equal(0, ScoreScript.score);
	}

	[Fact]
	public void ShootingACivilianCostsFiftyAndSavingOneEarnsFifty()
	{
		Game.Round();
		Pool pool = Game.Pool();
		ScoreScript.score = 100;
		pool.StartCoroutine(pool.SpawncL());
		Assert.Contains("  sound ow", Game.Do("touch Left", "wait 0.4"));
		Assert.False(pool.cL[0].active);
		Assert.Equal(50, ScoreScript.score);
		Assert.Equal(1, ScoreScript.civKilled);
		Assert.Contains(Pool.pNeg5, p => p.active);
		Assert.Contains(Pool.deathsC, d => d.active);
		pool.StartCoroutine(pool.SpawncR());
		Assert.Contains("  sound woohoo", Game.Do("wait 1.6"));
		Assert.False(pool.cR[0].active);
		Assert.Equal(100, ScoreScript.score);
		Assert.Equal(1, ScoreScript.civSavedTemp);
		Assert.Contains(Pool.p5, p => p.active);
	}

	[Fact]
	public void ACoinThatReachesThePlayerCounts()
	{
		Game.Round();
		Pool pool = Game.Pool();
		pool.SpawnCoin();
		Assert.Contains("  sound chime", Game.Do("wait 2.6"));
		Assert.False(pool.coinss[0].active);
		Assert.Equal(10, ScoreScript.score);
		Assert.Equal(1, ScoreScript.coins);
		Assert.Equal(1, ScoreScript.totalCoins);
	}

	[Fact]
	public void TheTankFiresAtThePlayer()
	{
		Game.Round();
		Pool pool = Game.Pool();
		pool.StartCoroutine(pool.SpawnTank());
		Game.Do("wait 3.2");
		GameObject bullet = Pool.enemyBullets.Single(b => b.active);
		float x = bullet.transform.position.x;
		Assert.Contains("  anim stats StatsIn", Game.Do("wait 3"));
		Assert.True(bullet.transform.position.x > x);
	}

	[Fact]
	public void DeathCountsUpTheStatsAddsBonusCoinsAndKeepsTheHighScore()
	{
		Game.Round("Backyard", "coinPref=7\nhiScorePref=5");
		Pool pool = Game.Pool();
		ScoreScript.score = 120;
		ScoreScript.zomKilledTemp = 3;
		ScoreScript.civSavedTemp = 2;
		pool.StartCoroutine(pool.SpawnzR());
		Assert.Contains("  anim stats StatsIn\n  anim Retry ButtonIn\n  anim Home ButtonIn\n", Game.Do("wait 1.6"));
		Assert.Equal(120, ScoreScript.hiScore);
		Assert.Equal(30, Game.At("controlButtons").z);
		Assert.Equal(new Vector3(-34, 23, -30), Game.At("coverObject"));
		Game.Do("wait 3");
		Assert.Equal("Zombies Killed: 3", Game.Get<TextMesh>("statZ").text);
		Assert.Equal("Civilians saved: 2", Game.Get<TextMesh>("statC").text);
		Assert.Equal("Bonus Coins: 5", Game.Get<TextMesh>("bCoins").text);
		Assert.Equal(12, ScoreScript.coins);
		Assert.False(Game.Get("PlayerPrefab(Clone)").active);
		Assert.False(pool.zR[0].active);
		Assert.DoesNotContain("sound", Game.Do("touch Left"));
	}

	[Fact]
	public void PauseStopsTimeUntilTouchedAgain()
	{
		Game.Round();
		Pool pool = Game.Pool();
		pool.StartCoroutine(pool.SpawnzR());
		Game.Do("touch Pause");
		Assert.Equal("playText", Game.Get<Renderer>("Pause").material.name);
		float x = pool.zR[0].transform.position.x;
		Game.Do("wait 1", "touch Left", "touch Jump");
		Assert.Equal(x, pool.zR[0].transform.position.x);
		Assert.Equal(0, ScoreScript.shotsFired);
		Game.Do("touch Pause", "wait 0.1");
		Assert.Equal("pausedTex", Game.Get<Renderer>("Pause").material.name);
		Assert.True(pool.zR[0].transform.position.x < x);
	}

	[Fact]
	public void RetryHomeAndEscapeSaveAndLeaveTheRound()
	{
		Game.Round();
		Game.Do("touch Pause");
		ScoreScript.score = 70;
		Assert.Contains("  load level 1\nlevel=1", Game.Do("touch Retry"));
		Assert.Equal(0, ScoreScript.score);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("hiScorePref=70", File.ReadAllText(Game.prefs));
		Assert.True(Game.Get("PlayerPrefab(Clone)").active);
		ScoreScript.coins = 9;
		Assert.Contains("  load level 0\nlevel=0 camera=(0,1,-50)", Game.Do("wait 0.1", "touch Home"));
		Assert.Contains("coinPref=9", File.ReadAllText(Game.prefs));
		Game.Do("click Play", "click Backyard", "wait 0.1", "touch Pause");
		ScoreScript.coins = 11;
		Assert.Contains("  load level 0\nlevel=0", Game.Do("key Escape"));
		Assert.Contains("coinPref=11", File.ReadAllText(Game.prefs));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TouchingJumpPlaysTheJump()
	{
		Game.Round();
		Pool pool = Game.Pool();
		Assert.Contains("  anim PlayerPrefab(Clone) Jumping", Game.Do("touch Jump"));
		pool.StartCoroutine(pool.SpawnCycle());
		Assert.True(pool.jumps[0].active);
		Game.Do("wait 2.1");
		Assert.Single(pool.cycles, c => c.active);
	}

	[Fact]
	public void PopupsRiseAndVanishEffectsEndTexturesScrollAndTheScoreShows()
	{
		Game.Round();
		Game.Pool();
		Transform player = Game.Get("PlayerPrefab(Clone)").transform;
		Pool.Points10(player);
		Pool.Death(player);
		GameObject popup = Pool.p1.Single(p => p.active), effect = Pool.deaths.Single(d => d.active);
		Game.Do("wait 0.3");
		Assert.True(popup.transform.position.y > 2 && effect.active);
		Game.Do("wait 0.4");
		Assert.False(popup.active || effect.active);
		Assert.True(Game.Get<Renderer>("sky").material.mainTextureOffset.x > 0);
		Assert.True(Game.Get<Renderer>("ground").material.GetTextureOffset("_MainTex").x > 0);
		Camera.main.transform.rotation = new Quaternion { x = 1 };
		ScoreScript.score = -20;
		Game.Do("wait 1.1");
		Assert.Equal(Quaternion.identity, Camera.main.transform.rotation);
		Assert.Equal("0", Game.Get<TextMesh>("Score").text);
		ScoreScript.score = 40;
		Game.Do("wait 0.1");
		Assert.Equal("40", Game.Get<TextMesh>("Score").text);
	}
}
