/*
 * Keeps game-wide counters, unlock flags and shared materials in static fields that other scripts
 * read and change. The object survives scene loads. Awake resets the per-run counters and loads
 * the saved values from PlayerPrefs, and Start writes them straight back. LateUpdate then starts
 * AchieveCheck whenever one is not running, so the achievement rules are checked at most about
 * once a second. Each achievement that is awarded spawns the unlock prefab for one second and is
 * saved at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreScript : MonoBehaviour {
	[System.NonSerialized]
	public static int score, hiScore, coins, totalCoins, level = 1;
	[System.NonSerialized]
	public static int achievement1, achievement2, achievement3, achievement4, achievement5, achievement6, achievement7, achievement8, achievement9, achievement10, achievement11, achievement12;
	[System.NonSerialized]
	public static int  civKilled, zomKilledTemp, zomKilled, shotsFired, totalShots, bossKilled, civSaved, civSavedTemp;
	[System.NonSerialized]
	public static int soldierUnlocked, ninjaUnlocked, archerUnlocked, magicianBought, monkeyBought, pirateBought, chickenBought, beachBought, cityBought;
	
	
	
	public Transform pHead;
	public Transform pTorso;
	public Transform pWeapon;
	public Transform pLeg1;
	public Transform pLeg2;
	public Transform pBullet;
	public Transform pBullet2;
	
	[System.NonSerialized]
	public static Material  head;
	[System.NonSerialized]
	public static Material  torso;
	[System.NonSerialized]
	public static Material  weapon;
	[System.NonSerialized]
	public static Material  leg1;
	[System.NonSerialized]
	public static Material  leg2;
	[System.NonSerialized]
	public static Material bullet;
	[System.NonSerialized]
	public static Material emitter1;
	
	public Transform background;
	public AudioClip audioClip;
	[System.NonSerialized]
	public static AudioClip wepSound;

	[System.NonSerialized]
	public static Material  setting;
	
	[System.NonSerialized]
	public static AudioClip  myClip;
	
	[System.NonSerialized]
	public static AudioClip newClip;
	

	public virtual void Awake() {
		// Because myClip is static, the first instance's clip is kept and later instances do not
		// replace it.
		if(myClip == null)
			myClip = audioClip;
		useGUILayout = false;
		DontDestroyOnLoad(transform.gameObject);
		// Per-run counters are cleared each time an instance wakes. Persisted totals are then
		// reloaded below, which overwrites any in-memory changes to them.
		civKilled = 0;
		score = 0;
		shotsFired = 0;
		Resources.UnloadUnusedAssets();
		LoadScores();
	}
	
	public new virtual void Start () {
		// Writes the loaded values back immediately, and raises hiScore first if the current score
		// beats it.
		ScoreSave();
		  
	}
	
	public virtual void LateUpdate () {
		// Prevents overlapping checks: AchieveCheck clears checking only after its one-second
		// wait.
		if(!checking)
			StartCoroutine(AchieveCheck());
	}
	public Transform unlock;
	public bool checking;
	
	/// <summary>
	/// Tests all twelve rules in order during one frame, so several achievements can be awarded at
	/// once. For example, a score of 3000 with no civilians killed and no shots fired awards 1, 2,
	/// 3 and 5 together, each with its own unlock clone and save.
	/// </summary>
	public virtual IEnumerator AchieveCheck () {
		checking = true;
		
		if(achievement1 == 0 && score >= 1000)
		{
			Transform clone1 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone1.gameObject, 1);
			// Reaching this achievement also unlocks the soldier character.
			soldierUnlocked = 1;
			achievement1 = 1;
			ScoreSave();
			
		}
		if(achievement2 == 0 && civKilled == 0 && score >= 1500)
		{
			Transform clone2 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone2.gameObject, 1);
			achievement2 = 1;
			ScoreSave();
			
		}
		if(achievement3 == 0 && shotsFired == 0 && score >= 500)
		{
			Transform clone3 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone3.gameObject, 1);
			achievement3 = 1;
			ScoreSave();
			
		}
		// This test is strict: a totalCoins of 2000 does not qualify, while 2001 does.
		if(achievement4 == 0 && totalCoins > 2000)
		{
			Transform clone4 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone4.gameObject, 1);
			achievement4 = 1;
			ScoreSave();
			
		}
		if(achievement5 == 0 && score >= 3000)
		{
			Transform clone5 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone5.gameObject, 1);
			achievement5 = 1;
			ScoreSave();
			
		}
		if(achievement6 == 0 && beachBought == 1 && cityBought == 1)
		{
			Transform clone6 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone6.gameObject, 1);
			achievement6 = 1;
			ScoreSave();
			
		}
		if(achievement7 == 0 && bossKilled >= 15)
		{
			Transform clone7 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone7.gameObject, 1);
			achievement7 = 1;
			ScoreSave();
			
		}
		if(achievement8 == 0 && civSaved >= 100)
		{
			Transform clone8 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone8.gameObject, 1);
			achievement8 = 1;
			ScoreSave();
			
		}
		// This rule only applies while scene index 0 is loaded, and only when all seven characters
		// are owned.
		if(achievement9 == 0 && Application.loadedLevel == 0 && soldierUnlocked == 1 && ninjaUnlocked == 1 &&
		   archerUnlocked == 1 && magicianBought == 1 && monkeyBought == 1 && pirateBought == 1 && chickenBought == 1)
		{
			Transform clone9 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone9.gameObject, 1);
			achievement9 = 1;
			ScoreSave();
			
		}
		if(achievement10 == 0 && totalShots >= 1000)
		{
			Transform clone10 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone10.gameObject, 1);
			achievement10 = 1;
			ScoreSave();
			
		}
		if(achievement11 == 0 && zomKilled >= 1000)
		{
			Transform clone11 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone11.gameObject, 1);
			achievement11 = 1;
			ScoreSave();
			
		}
		if(achievement12 == 0 && score >= 7000)
		{
			Transform clone12 = (Transform)Instantiate(unlock, transform.position, transform.rotation);
			Destroy(clone12.gameObject, 1);
			achievement12 = 1;
			ScoreSave();
			
		}
		yield return new WaitForSeconds(1);
		checking = false;
	}
	
	public virtual void ScoreSave () {
		// Raises hiScore before the write, so the stored high score never drops below the current
		// score.
		if(score > hiScore)
			hiScore = score;
		// The keys must match those in LoadScores. score, civKilled, shotsFired, civSaved and the
		// Temp counters are not written, so they last only for the session.
		PlayerPrefs.SetInt("hiScorePref", hiScore);
		PlayerPrefs.SetInt("coinPref", coins);
		PlayerPrefs.SetInt("totalCoins", totalCoins);
		PlayerPrefs.SetInt("a1", achievement1);
		PlayerPrefs.SetInt("a2", achievement2);
		PlayerPrefs.SetInt("a3", achievement3);
		PlayerPrefs.SetInt("a4", achievement4);
		PlayerPrefs.SetInt("a5", achievement5);
		PlayerPrefs.SetInt("a6", achievement6);
		PlayerPrefs.SetInt("a7", achievement7);
		PlayerPrefs.SetInt("a8", achievement8);
		PlayerPrefs.SetInt("a9", achievement9);
		PlayerPrefs.SetInt("a10", achievement10);
		PlayerPrefs.SetInt("a11", achievement11);
		PlayerPrefs.SetInt("a12", achievement12);
		PlayerPrefs.SetInt("zomKilled", zomKilled);
		PlayerPrefs.SetInt("totalShots", totalShots);
		PlayerPrefs.SetInt("bossKilled", bossKilled);
		PlayerPrefs.SetInt("c1", soldierUnlocked);
		PlayerPrefs.SetInt("c2", ninjaUnlocked);
		PlayerPrefs.SetInt("c3", archerUnlocked);
		PlayerPrefs.SetInt("c4", magicianBought);
		PlayerPrefs.SetInt("c5", monkeyBought);
		PlayerPrefs.SetInt("c6", pirateBought);
		PlayerPrefs.SetInt("c7", chickenBought);
		PlayerPrefs.SetInt("L1", beachBought);
		PlayerPrefs.SetInt("L2", cityBought);
	}
	
	public virtual void LoadScores () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run everything starts at 0
		// and nothing counts as unlocked.
		hiScore = PlayerPrefs.GetInt("hiScorePref");
		coins = PlayerPrefs.GetInt("coinPref");
		totalCoins = PlayerPrefs.GetInt("totalCoins");
		achievement1 = PlayerPrefs.GetInt("a1");
		achievement2 = PlayerPrefs.GetInt("a2");
		achievement3 = PlayerPrefs.GetInt("a3");
		achievement4 = PlayerPrefs.GetInt("a4");
		achievement5 = PlayerPrefs.GetInt("a5");
		achievement6 = PlayerPrefs.GetInt("a6");
		achievement7 = PlayerPrefs.GetInt("a7");
		achievement8 = PlayerPrefs.GetInt("a8");
		achievement9 = PlayerPrefs.GetInt("a9");
		achievement10 = PlayerPrefs.GetInt("a10");
		achievement11 = PlayerPrefs.GetInt("a11");
		achievement12 = PlayerPrefs.GetInt("a12");
		zomKilled = PlayerPrefs.GetInt("zomKilled");
		totalShots = PlayerPrefs.GetInt("totalShots");
		bossKilled = PlayerPrefs.GetInt("bossKilled");
		soldierUnlocked = PlayerPrefs.GetInt("c1");
		ninjaUnlocked = PlayerPrefs.GetInt("c2");
		archerUnlocked = PlayerPrefs.GetInt("c3");
		magicianBought = PlayerPrefs.GetInt("c4");
		monkeyBought = PlayerPrefs.GetInt("c5");
		pirateBought = PlayerPrefs.GetInt("c6");
		chickenBought = PlayerPrefs.GetInt("c7");
		beachBought = PlayerPrefs.GetInt("L1");
		cityBought = PlayerPrefs.GetInt("L2");
      }
	
	public virtual void SetChar () {
		// Both bullet transforms get the same bullet material.
		pHead.renderer.material = head;
		pTorso.renderer.material = torso;
		pWeapon.renderer.material = weapon;
		pLeg1.renderer.material = leg1;
		pLeg2.renderer.material = leg2;
		pBullet.renderer.material = bullet;
		pBullet2.renderer.material = bullet;
		
	}
	
	public virtual void SetLevel () {
		background.renderer.material = setting;
	}
	
	/// <summary>
	/// Clears the values in memory only. They stay in PlayerPrefs until ScoreSave runs again, and
	/// LoadScores before that would restore them.
	/// </summary>
	public virtual void Reset () {
		hiScore = 0;
		coins = 0;
		totalCoins = 0;
		achievement1 = 0;
		achievement2 = 0;
		achievement3 = 0;
		achievement4 = 0;
		achievement5 = 0;
		achievement6 = 0;
		achievement7 = 0;
		achievement8 = 0;
		achievement9 = 0;
		achievement10 = 0;
		achievement11 = 0;
		achievement12 = 0;
		zomKilled = 0;
		totalShots = 0;
		bossKilled = 0;
		soldierUnlocked = 0;
		ninjaUnlocked = 0;
		archerUnlocked = 0;
		magicianBought = 0;
		monkeyBought = 0;
		pirateBought = 0;
		chickenBought = 0;
		beachBought = 0;
		cityBought = 0;
		
		
	}
	
	public virtual void  Main () {
	}
}
