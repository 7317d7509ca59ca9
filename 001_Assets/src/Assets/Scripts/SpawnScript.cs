/*
 * Drives the spawning of zombies, civilians and pickups from LateUpdate through two coroutines
 * that guard themselves with flags. Spawn waits waitValue, picks one of two branches, draws a roll
 * below randNum, and instantiates prefabs at the spawn transforms with timed Destroy calls.
 * ScoreCheck reads ScoreScript.score every three seconds and rewrites randNum and waitValue. While
 * the static bossBattleOn is set, no new Spawn run starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpawnScript : MonoBehaviour
{
	public Transform zombieLeft;
	public Transform zombieRight;
	public Transform civLeft;
	public Transform civRight;
	public Transform zombieChain;
	public Transform zombieFly;
	public Transform coin;
	public Transform chest;
	public Transform cycle;
	public Transform zombieTank;
	public Transform spawnLeft1;
	public Transform spawnRight2;
	public Transform spawnLeft3;
	public Transform spawnRight4;
	public bool spawning = false;
	public bool chainspawned = false;
	/// <summary>
	/// Static, so it is shared by every instance and by other scripts; spawnplayer clears it when
	/// the player leaves the level.
	/// </summary>
	[System.NonSerialized]	public static bool bossBattleOn;
	public int randNum;
	public float waitValue = 0.5f;
	public static float movSpeed = 800;
	public AudioClip chainSound;
	public Transform levelUp;
	public bool checking;
	public GameObject jump;

	void Awake()
	{
		jump = GameObject.Find("Jump");
	}

	// Update is called once per frame
	void LateUpdate ()
	{

		// Spawn sets spawning at its top and clears it at its end, so only one Spawn run is active
		// at a time, even during the long chain and cycle sequences.
		if (!bossBattleOn && !spawning)
		StartCoroutine(Spawn());

		// Spawn yields before it draws its roll, so on the first frame ScoreCheck has already set
		// randNum by the time the roll is taken.
		if (!checking)
		StartCoroutine(ScoreCheck());
	}

	IEnumerator Spawn()
	{

		spawning = true;
		yield return new WaitForSeconds(waitValue);

		// With int bounds Random.Range excludes the maximum, so spawnNum is 0 or 1.
		int spawnNum = Random.Range(0, 2);

		if (spawnNum == 0)
		{
			int randomNum = Random.Range (0, randNum);
			// Rolls 0–19 spawn a zombie and rolls 20–29 spawn a civilian plus a coin. With randNum
			// 25 that gives 20 zombie rolls and 5 civilian rolls; with randNum 30 it gives 20 and
			// 10.
			if (randomNum < 20)
			{
			Transform blah = Instantiate(zombieLeft, spawnLeft1.position, Quaternion.identity) as Transform;
			Destroy(blah.gameObject, 4);
			}
			else if (randomNum > 19 && randomNum < 30)
			{
			Transform blah = Instantiate(civLeft, spawnLeft1.position, Quaternion.identity) as Transform;
			Destroy(blah.gameObject, 4);
			Transform blah2 = Instantiate(coin, spawnRight4.position, Quaternion.identity) as Transform;
			Destroy(blah2.gameObject, 6f);
			}

			// This check is independent of the branch above, so roll 5 spawns a chest as well as a
			// zombie.
			if (randomNum == 5)
			{
			Transform chest1 = Instantiate(chest, spawnRight4.position, Quaternion.identity) as Transform;
			Destroy(chest1.gameObject, 6f);
			}

			if (ScoreScript.score > 700 && randomNum < 4)
			{
			Transform blah = Instantiate(zombieFly, spawnLeft3.position, transform.rotation) as Transform;
			Destroy(blah.gameObject, 6);
			}
		}
		else if (spawnNum == 1)
		{
			int randomNum = Random.Range (0, randNum);
			if (randomNum < 20)
			{
			Transform blah = Instantiate(zombieRight, spawnRight2.position, Quaternion.identity) as Transform;
			Destroy(blah.gameObject, 4);
			}
			else if (randomNum > 19 && randomNum < 30)
			{
			Transform blah1 = Instantiate(civRight, spawnRight2.position, Quaternion.identity) as Transform;
			Destroy(blah1.gameObject, 4);
			Transform blah2 = Instantiate(coin, spawnRight4.position, Quaternion.identity) as Transform;
			Destroy(blah2.gameObject, 6);
			}

			// Rolls 0–2 have already spawned a zombie above. The yields in these sequences keep
			// spawning true until the sequence ends.
			if (randomNum == 0 && ScoreScript.score > 600 && !chainspawned)
			{
			jump.transform.position = new Vector3(20,9,1);
			Transform blah = Instantiate(zombieChain, spawnRight2.position, Quaternion.identity) as Transform;
			chainspawned = true;
			Destroy(blah.gameObject, 4);
			yield return new WaitForSeconds(0.5f);
			AudioSource.PlayClipAtPoint(chainSound, transform.position);
			yield return new WaitForSeconds(1);
			jump.transform.position = new Vector3(20,9,25);
			chainspawned = false;
			}
			else if (randomNum == 1 && !bossBattleOn && ScoreScript.score > 700)
			{
				// This branch leaves bossBattleOn true, so LateUpdate starts no more Spawn runs
				// until another script clears the flag.
				bossBattleOn = true;
				yield return new WaitForSeconds(1);

				Transform tank1 = Instantiate(zombieTank, spawnLeft1.position, Quaternion.identity) as Transform;
			}

			else if (randomNum == 2 && !bossBattleOn && ScoreScript.score > 800)
			{
				// Five cycles spawn one second apart, and each is destroyed after 3 s. With the 2
				// s lead-in and the 2 s tail, the whole sequence takes 8 s before bossBattleOn is
				// cleared.
				bossBattleOn = true;

				jump.transform.position = new Vector3(20,9,1);
				yield return new WaitForSeconds(2);
				jump.transform.position = new Vector3(20,9,25);

				Transform cycle1 = Instantiate(cycle, spawnRight2.position, Quaternion.identity) as Transform;
				if (cycle1.gameObject)
				Destroy(cycle1.gameObject, 3);

				yield return new WaitForSeconds(1);

				Transform cycle2 = Instantiate(cycle, spawnRight2.position, Quaternion.identity) as Transform;
				Destroy(cycle2.gameObject, 3);

				yield return new WaitForSeconds(1);

				Transform cycle3 = Instantiate(cycle, spawnRight2.position, Quaternion.identity) as Transform;
				Destroy(cycle3.gameObject, 3);

				yield return new WaitForSeconds(1);

				Transform cycle4 = Instantiate(cycle, spawnRight2.position, Quaternion.identity) as Transform;
				Destroy(cycle4.gameObject, 3);

				yield return new WaitForSeconds(1);

				Transform cycle5 = Instantiate(cycle, spawnRight2.position, Quaternion.identity) as Transform;
				Destroy(cycle5.gameObject, 3);

				yield return new WaitForSeconds(2);

				bossBattleOn = false;
			}
		}

		spawning = false;
	}

	IEnumerator ScoreCheck()
	{
	checking = true;
	// The thresholds are strict. A score of exactly 700 falls to the >500 tier (randNum 30, 0.6
	// s), while a score of 701 gets randNum 25 and 0.5 s.
	if (ScoreScript.score > 1000)
	{
		randNum = 25;
		waitValue = 0.45f;
	}
	else if (ScoreScript.score > 700)
	{
		randNum = 25;
		waitValue = 0.5f;
	}
	else if (ScoreScript.score > 500)
	{
		randNum = 30;
		waitValue = 0.6f;
	}
	else if (ScoreScript.score > 300)
	{
		randNum = 30;
		waitValue = 0.7f;
	}
	else if (ScoreScript.score > 100)
	{
		randNum = 30;
		waitValue = 0.8f;
	}
	else
	{
		randNum = 30;
		waitValue = 1;
	}
	yield return new WaitForSeconds(3);
	checking = false;
	}
}
