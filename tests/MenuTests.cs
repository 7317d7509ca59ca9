/*
 * Checks the menu scene: each test starts the example through Game.Start with a prefs file holding
 * the given key=value lines, clicks buttons with Game.Do and reads camera positions from the
 * returned output, object positions through Game.At and the ScoreScript fields the prefs load
 * into. Several tests read the prefs file back to see what was saved.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Each screen has its own camera x: main 0, Shop 100, Extras -100, level select 200,
	/// Achievements 300; Quit works only from the main screen, where it sets Engine.quit.
	/// </summary>
	[Fact]
	public void ButtonsMoveTheCameraBetweenScreensAndQuitEnds()
	{
		Game.Start();
		Assert.Contains("level=0 camera=(100,1,-50)", Game.Do("click Shop"));
		Assert.Contains("camera=(0,1,-50)", Game.Do("click Back"));
		Assert.Contains("camera=(-100,1,-50)", Game.Do("click Extras"));
		Game.Do("click Wall");
		Assert.Equal(new Vector3(78, 1, -10), Game.At("free"));
		Game.Do("click Back");
		Assert.Contains("camera=(300,1,-50)", Game.Do("click Achievements", "click Back", "click Achievements"));
		Assert.Contains("camera=(200,1,-50)", Game.Do("click Back", "click Play"));
		Assert.Contains("no Quit on screen", Game.Do("click Quit"));
		Game.Do("click Back", "click Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PreviewsPutOneModelOnTheSpotAndParkTheLast()
	{
		Game.Start();
		Game.Do("click Shop", "click SNinja");
		Assert.Equal(new Vector3(80, 3.5f, -15), Game.At("Ninjag"));
		Assert.Equal(new Vector3(100, 0, 20), Game.At("SomeKidg"));
		Game.Do("click SBeach1");
		Assert.Equal(new Vector3(80, 3.5f, -15), Game.At("Beachg"));
		Assert.Equal(new Vector3(100, 0, 20), Game.At("Ninjag"));
	}

	[Fact]
	public void BuyingTakesThePriceOnlyWhenTheCoinsReach()
	{
		Game.Start("coinPref=1000");
		Game.Do("click Shop", "click BPirate1");
		Assert.Equal(200, ScoreScript.coins);
		Assert.Equal(1, ScoreScript.pirateBought);
		Game.Do("click BMonkey1", "click BCity1");
		Assert.Equal(0, ScoreScript.monkeyBought);
		Assert.Equal(0, ScoreScript.cityBought);
		Game.Do("click BBeach1", "click BSoldier1", "click BNinja1", "click BArcher1");
		Assert.Equal(100, ScoreScript.coins);
		Assert.Equal(1, ScoreScript.beachBought);
		Assert.Equal(0, ScoreScript.soldierUnlocked + ScoreScript.ninjaUnlocked + ScoreScript.archerUnlocked);
	}

	[Fact]
	public void OwnedItemsBringTheirSelectButtonsInAndTakeLocksAway()
	{
		Game.Start("c1=1\nc4=1\nL1=1");
		Assert.Equal(-10, Game.At("SMagician1").z);
		Assert.Equal(-10, Game.At("SSoldier1").z);
		Assert.Equal(100, Game.At("SMonkey1").z);
		Assert.Equal(-10, Game.At("BeachSelect").z);
		Assert.Equal(100, Game.At("CitySelect").z);
		Assert.True(Game.Get<Animation>("x1").enabled && Game.Get<Animation>("x4").enabled && Game.Get<Animation>("x8").enabled);
		Assert.False(Game.Get<Animation>("x5").enabled || Game.Get<Animation>("x9").enabled);
		Assert.Contains("  load level 1", Game.Do("click Play", "click Beach"));
	}

	[Fact]
	public void ChoosingACharacterDressesThePlayerAndSetsItsWeaponSound()
	{
		Game.Start("c4=1");
		Game.Do("click Shop", "wait 0.1", "click SMagician1");
		Assert.Equal(new Vector3(-5, 5, 1), Game.Get("BOX").transform.localPosition);
		Assert.Equal("magicianaudio", ScoreScript.myClip.name);
		Game.Do("click BMagician1");
		Assert.Equal(new Vector3(-5, 5, 1), Game.Get("BOX").transform.localPosition);
		Game.Do("click SSomeKid1");
		Assert.Equal(new Vector3(-5, 15, 1), Game.Get("BOX").transform.localPosition);
		Assert.Equal("kidaudio", ScoreScript.myClip.name);
		Game.Do("click SMagician1", "click Back", "click Play", "click Backyard");
		Assert.Equal("head81", Game.Get<Renderer>("PlayerHead").material.name);
		Assert.Equal("legN81", Game.Get<Renderer>("PlayerLeg2").material.name);
		Assert.Equal("bullet81", Game.Get<Renderer>("Bullet2(Clone)").material.name);
		Assert.Contains("  sound magicianaudio", Game.Do("wait 0.4", "touch Left"));
	}

	[Fact]
	public void ALockedLevelDoesNothingAndAnOpenOneLoadsTheRoundInItsSetting()
	{
		Game.Start("L2=1");
		string locked = Game.Do("click Play", "click Beach");
		Assert.DoesNotContain("load level", locked);
		Assert.Equal(1, ScoreScript.level);
		Assert.Contains("  load level 1\nlevel=1", Game.Do("click City"));
		Assert.Equal(3, ScoreScript.level);
		Assert.Equal("citymat", Game.Get<Renderer>("Background(Clone)").material.name);
	}

	[Fact]
	public void AnAchievementOrItsLockShowsItsPicture()
	{
		Game.Start();
		Game.Do("click Achievements", "click Achieve3");
		Assert.Equal("a3", Game.Get<Renderer>("Preview").material.name);
		Game.Do("click Lock12");
		Assert.Equal("a12", Game.Get<Renderer>("Preview").material.name);
	}

	[Fact]
	public void ResetClearsAndSavesAllProgress()
	{
		Game.Start("coinPref=500\nhiScorePref=900\na1=1\nc1=1\nL1=1");
		Game.Do("click Extras", "click Reset");
		Assert.Equal(0, ScoreScript.coins + ScoreScript.hiScore + ScoreScript.achievement1 + ScoreScript.soldierUnlocked + ScoreScript.beachBought);
		Assert.Contains("coinPref=0", File.ReadAllText(Game.prefs));
		Assert.Contains("L1=0", File.ReadAllText(Game.prefs));
	}

	[Fact]
	public void ProgressSurvivesARestart()
	{
		Game.Start("coinPref=700\nhiScorePref=40");
		Game.Do("click Shop", "click BBeach1", "click BCity1", "wait 1");
		Host.Start(false);
		Assert.Equal(100, ScoreScript.coins);
		Assert.Equal(40, ScoreScript.hiScore);
		Assert.Equal(1, ScoreScript.achievement6);
		Game.Do("wait 0.1");
		Assert.Equal(new Vector3(0, 0, 10), Game.At("Lock"));
		Assert.Contains("  load level 1", Game.Do("click Play", "click Beach"));
	}

	[Fact]
	public void AchievementsUnlockAtTheirThresholdsWithAPopupAndAreSaved()
	{
		Game.Start("totalCoins=2000");
		ScoreScript.score = 999;
		Game.Do("wait 1.1");
		Assert.Equal(0, ScoreScript.achievement1 + ScoreScript.achievement4);
		Assert.Equal(1, ScoreScript.achievement3);
		ScoreScript.score = 1500;
		ScoreScript.civKilled = 1;
		ScoreScript.totalCoins = 2001;
		Game.Do("wait 1");
		Assert.Equal(1, ScoreScript.achievement1);
		Assert.Equal(1, ScoreScript.soldierUnlocked);
		Assert.Equal(0, ScoreScript.achievement2);
		Assert.Equal(1, ScoreScript.achievement4);
		Assert.True(Game.Get("Unlocked(Clone)").active);
		Assert.Contains("a1=1", File.ReadAllText(Game.prefs));
		Assert.Contains("c1=1", File.ReadAllText(Game.prefs));
		Game.Do("wait 1");
		Assert.Null(Game.Get("Unlocked(Clone)"));
	}

	[Fact]
	public void TheAdBannerReachesTheActivity()
	{
		Assert.Contains("  jni InstantiateAdv(YOUR_ADMOB_PUBLISHER_ID, 0, 1, 80, 1, false, 5, 5)\n  jni EnableAds()\n", Game.Start());
		AdvertisementManager.HideAds();
		Assert.False(AdvertisementManager.IsAdvVisible);
		AdvertisementManager.ShowAds();
		AdvertisementManager.DisableAds();
		AdvertisementManager.EnableAds();
		AdvertisementManager.RePositionAds(AdvertisementManager.Position.TOP, AdvertisementManager.Position.RIGHT);
		Assert.Equal(new[] { "jni HideAdv()", "jni ShowAdv()", "jni DisableAds()", "jni EnableAds()", "jni RepositionAdv(48, 5)" }, Engine.log);
		Assert.True(AdvertisementManager.IsAdvVisible);
	}
}
