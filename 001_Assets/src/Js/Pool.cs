/*
 * Builds fixed-size pools of inactive game objects (left and right walkers, fliers, chain, cycle
 * and tank enemies, coins, death effects, score popups, enemy bullets and warning signs) and
 * reuses them by finding the first inactive entry, moving it to a spawn point and switching it on.
 * Awake fills every pool, and Start briefly switches the pools on and off before it clears the
 * spawning flag. Update then starts a Spawn coroutine whenever the static spawning flag is false.
 * Spawn sets the flag, and the spawn routines it starts clear it after a delay, which spaces
 * enemies out. ScoreCheck retunes the delay and the enemy choice range from ScoreScript.score
 * every two seconds. Static arrays and static methods let other scripts place death effects,
 * points and bullets through the class name.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class Pool : MonoBehaviour
{
	public GameObject zLeft;
	
	public GameObject zRight;
	
	public GameObject cLeft;
	
	public GameObject cRight;
	
	public GameObject coin;
	
	public GameObject zFly;
	
	public GameObject zChain;
	
	public GameObject zTank;
	
	public GameObject zCycle;
	
	public GameObject zDeath;
	
	public GameObject cDeath;
	
	public GameObject points10;
	
	public GameObject points50;
	
	public GameObject pointsNeg50;
	
	public GameObject tankDeath;
	
	public GameObject enemyBullet;
	
	public GameObject flyDeath;
	
	public GameObject jump;
	
	public GameObject watchOut;
	
	public GameObject left1;
	
	public GameObject left2;
	
	public GameObject right1;
	
	public GameObject right2;
	
	public Transform jumpArea;
	
	public Transform watchOutArea;
	
	public AudioClip zombie1;
	
	public AudioClip zombie2;
	
	public AudioClip chain;
	
	public AudioClip motor;
	
	/// <summary>
	/// Gate shared through the class: while true, Update starts no new Spawn. Awake and Start set
	/// it, and spawn routines or their fallback branches clear it after a wait.
	/// </summary>
	[NonSerialized]
	public static bool spawning;
	
	/// <summary>
	/// True while a ScoreCheck coroutine is waiting, so Update does not stack a second one.
	/// </summary>
	public bool checking1;
	
	/// <summary>
	/// Last roll in Spawn, from 0 up to rangeValue minus one.
	/// </summary>
	public int randNum;
	
	/// <summary>
	/// Second roll in Spawn cases 8 and 9: only a 3 (one chance in five, from 0..4) brings a cycle
	/// or tank.
	/// </summary>
	public int blah;
	
	public GameObject[] zL;
	
	public GameObject[] zR;
	
	public GameObject[] cL;
	
	public GameObject[] cR;
	
	public GameObject[] flyers;
	
	public GameObject[] coinss;
	
	public GameObject[] chains;
	
	public GameObject[] tanks;
	
	public GameObject[] cycles;
	
	public GameObject[] jumps;
	
	public GameObject[] watchOuts;
	
	/// <summary>
	/// Seconds a spawn routine keeps spawning true after placing an enemy; starts at 1.7 and
	/// ScoreCheck lowers it as the score rises.
	/// </summary>
	public float wait;
	
	/// <summary>
	/// Exclusive upper bound for Random.Range in Spawn: 5 picks cases 0 to 4, 6 adds the
	/// centre-left case 5, 13 reaches cases 0 to 12.
	/// </summary>
	public int rangeValue;
	
	/// <summary>
	/// Separate index for SpawnCoin, so calling it inside SpawnCycle's loop over i leaves i
	/// untouched.
	/// </summary>
	public int q;
	
	/// <summary>
	/// Loop index shared by Awake, Start and the instance spawn methods.
	/// </summary>
	public int i;
	
	/// <summary>
	/// Level read once in Awake; selects which branch of ScoreCheck applies.
	/// </summary>
	public int curLevel;
	
	/// <summary>
	/// Its audio component plays the zombie and motor clips.
	/// </summary>
	public GameObject audio1;
	
	/// <summary>
	/// Static pools are filled by Awake and read by the static effect methods below; those methods
	/// need Awake to have run first.
	/// </summary>
	[NonSerialized]
	public static GameObject[] deaths = new GameObject[10];
	
	[NonSerialized]
	public static GameObject[] deathsC = new GameObject[10];
	
	[NonSerialized]
	public static GameObject[] deathsT = new GameObject[4];
	
	[NonSerialized]
	public static GameObject[] deathsF = new GameObject[10];
	
	[NonSerialized]
	public static GameObject[] p1 = new GameObject[20];
	
	[NonSerialized]
	public static GameObject[] p5 = new GameObject[10];
	
	[NonSerialized]
	public static GameObject[] pNeg5 = new GameObject[10];
	
	[NonSerialized]
	public static GameObject[] enemyBullets = new GameObject[10];
	
	/// <summary>
	/// Array lengths here must cover the loop bounds used in Awake, Start and the spawn methods,
	/// which index these arrays directly.
	/// </summary>
	public Pool()
	{
		zL = new GameObject[10];
		zR = new GameObject[10];
		cL = new GameObject[10];
		cR = new GameObject[10];
		flyers = new GameObject[10];
		coinss = new GameObject[20];
		chains = new GameObject[4];
		tanks = new GameObject[4];
		cycles = new GameObject[4];
		jumps = new GameObject[4];
		watchOuts = new GameObject[4];
		wait = 1.7f;
		rangeValue = 5;
	}
	
	/// <summary>
	/// Sets spawning first so Update cannot start Spawn before Start's warm-up ends. Every copy is
	/// made at this object's position and switched off; popups, coins, bullets and signs only have
	/// their active flag cleared, not their children.
	/// </summary>
	public virtual void Awake()
	{
		Pool.spawning = true;
		curLevel = ScoreScript.level;
		for (i = 0; i < 10; i++)
		{
			zL[i] = (GameObject)UnityEngine.Object.Instantiate(zLeft, transform.position, Quaternion.identity);
			zL[i].SetActiveRecursively(false);
			zL[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			zR[i] = (GameObject)UnityEngine.Object.Instantiate(zRight, transform.position, Quaternion.identity);
			zR[i].SetActiveRecursively(false);
			zR[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			cL[i] = (GameObject)UnityEngine.Object.Instantiate(cLeft, transform.position, Quaternion.identity);
			cL[i].SetActiveRecursively(false);
			cL[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			cR[i] = (GameObject)UnityEngine.Object.Instantiate(cRight, transform.position, Quaternion.identity);
			cR[i].SetActiveRecursively(false);
			cR[i].active = false;
		}
		for (i = 0; i < 20; i++)
		{
			coinss[i] = (GameObject)UnityEngine.Object.Instantiate(coin, transform.position, Quaternion.identity);
			coinss[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			flyers[i] = (GameObject)UnityEngine.Object.Instantiate(zFly, transform.position, Quaternion.identity);
			flyers[i].SetActiveRecursively(false);
			flyers[i].active = false;
		}
		for (i = 0; i < 4; i++)
		{
			chains[i] = (GameObject)UnityEngine.Object.Instantiate(zChain, transform.position, Quaternion.identity);
			chains[i].SetActiveRecursively(false);
			chains[i].active = false;
		}
		for (i = 0; i < 4; i++)
		{
			tanks[i] = (GameObject)UnityEngine.Object.Instantiate(zTank, transform.position, Quaternion.identity);
			tanks[i].SetActiveRecursively(false);
			tanks[i].active = false;
		}
		for (i = 0; i < 4; i++)
		{
			cycles[i] = (GameObject)UnityEngine.Object.Instantiate(zCycle, transform.position, Quaternion.identity);
			cycles[i].SetActiveRecursively(false);
			cycles[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			deaths[i] = (GameObject)UnityEngine.Object.Instantiate(zDeath, transform.position, Quaternion.identity);
			deaths[i].SetActiveRecursively(false);
			deaths[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			deathsC[i] = (GameObject)UnityEngine.Object.Instantiate(cDeath, transform.position, Quaternion.identity);
			deathsC[i].SetActiveRecursively(false);
			deathsC[i].active = false;
		}
		for (i = 0; i < 4; i++)
		{
			deathsT[i] = (GameObject)UnityEngine.Object.Instantiate(tankDeath, transform.position, Quaternion.identity);
			deathsT[i].SetActiveRecursively(false);
			deathsT[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			deathsF[i] = (GameObject)UnityEngine.Object.Instantiate(flyDeath, transform.position, Quaternion.identity);
			deathsF[i].SetActiveRecursively(false);
			deathsF[i].active = false;
		}
		for (i = 0; i < 20; i++)
		{
			p1[i] = (GameObject)UnityEngine.Object.Instantiate(points10, transform.position, Quaternion.identity);
			p1[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			p5[i] = (GameObject)UnityEngine.Object.Instantiate(points50, transform.position, Quaternion.identity);
			p5[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			pNeg5[i] = (GameObject)UnityEngine.Object.Instantiate(pointsNeg50, transform.position, Quaternion.identity);
			pNeg5[i].active = false;
		}
		for (i = 0; i < 10; i++)
		{
			enemyBullets[i] = (GameObject)UnityEngine.Object.Instantiate(enemyBullet, transform.position, Quaternion.identity);
			enemyBullets[i].active = false;
		}
		for (i = 0; i < 4; i++)
		{
			jumps[i] = (GameObject)UnityEngine.Object.Instantiate(jump, transform.position, Quaternion.identity);
			jumps[i].active = false;
		}
		for (i = 0; i < 4; i++)
		{
			watchOuts[i] = (GameObject)UnityEngine.Object.Instantiate(watchOut, transform.position, Quaternion.identity);
			watchOuts[i].active = false;
		}
	}
	
	/// <summary>
	/// Clears spawning after two seconds so that Update can start spawning again.
	/// </summary>
	public virtual IEnumerator WaitNig()
	{
		yield return new WaitForSeconds(2);
		Pool.spawning = false;
	}
	
	/// <summary>
	/// Unity runs this Start as a coroutine. It switches the ten and twenty slot pools on for 0.1
	/// s, then off, then does the same for the four slot pools. The 2 s wait at the end lets the
	/// game start before spawning begins.
	/// </summary>
	public virtual IEnumerator Start()
	{
		Pool.spawning = true;
		for (i = 0; i < 10; i++)
		{
			zL[i].SetActiveRecursively(true);
			zL[i].active = true;
			zR[i].active = true;
			zR[i].SetActiveRecursively(true);
			cL[i].active = true;
			cL[i].SetActiveRecursively(true);
			cR[i].active = true;
			cR[i].SetActiveRecursively(true);
			flyers[i].active = true;
			flyers[i].SetActiveRecursively(true);
			deaths[i].active = true;
			deaths[i].SetActiveRecursively(true);
			deathsC[i].active = true;
			deathsC[i].SetActiveRecursively(true);
			deathsF[i].active = true;
			deathsF[i].SetActiveRecursively(true);
			p5[i].active = true;
			pNeg5[i].active = true;
			enemyBullets[i].active = true;
		}
		for (i = 0; i < 20; i++)
		{
			p1[i].active = true;
			coinss[i].active = true;
		}
		yield return new WaitForSeconds(0.1f);
		for (i = 0; i < 10; i++)
		{
			zL[i].SetActiveRecursively(false);
			zL[i].active = false;
			zR[i].active = false;
			zR[i].SetActiveRecursively(false);
			cL[i].active = false;
			cL[i].SetActiveRecursively(false);
			cR[i].active = false;
			cR[i].SetActiveRecursively(false);
			flyers[i].active = false;
			flyers[i].SetActiveRecursively(false);
			deaths[i].active = false;
			deaths[i].SetActiveRecursively(false);
			deathsC[i].active = false;
			deathsC[i].SetActiveRecursively(false);
			deathsF[i].active = false;
			deathsF[i].SetActiveRecursively(false);
			p5[i].active = false;
			pNeg5[i].active = false;
			enemyBullets[i].active = false;
		}
		for (i = 0; i < 20; i++)
		{
			p1[i].active = false;
			coinss[i].active = false;
		}
		yield return new WaitForSeconds(0.1f);
		for (i = 0; i < 4; i++)
		{
			chains[i].active = true;
			chains[i].SetActiveRecursively(true);
			cycles[i].active = true;
			cycles[i].SetActiveRecursively(true);
			jumps[i].active = true;
			jumps[i].SetActiveRecursively(true);
			watchOuts[i].active = true;
			watchOuts[i].SetActiveRecursively(true);
			// The tank death effect is toggled through active only, without its children.
			deathsT[i].active = true;
		}
		yield return new WaitForSeconds(0.1f);
		for (i = 0; i < 4; i++)
		{
			chains[i].active = false;
			chains[i].SetActiveRecursively(false);
			cycles[i].active = false;
			cycles[i].SetActiveRecursively(false);
			jumps[i].active = false;
			jumps[i].SetActiveRecursively(false);
			watchOuts[i].active = false;
			watchOuts[i].SetActiveRecursively(false);
			deathsT[i].active = false;
		}
		yield return new WaitForSeconds(2);
		Pool.spawning = false;
	}
	
	/// <summary>
	/// Runs every frame; the two flags make sure at most one Spawn chain and one ScoreCheck wait
	/// are started through here at a time.
	/// </summary>
	public virtual void Update()
	{
		if (!Pool.spawning)
		{
			StartCoroutine_Auto(Spawn());
		}
		if (!checking1)
		{
			StartCoroutine_Auto(ScoreCheck());
		}
	}
	
	/// <summary>
	/// Setting the flag before anything else stops Update from starting a second Spawn on the next
	/// frame. For example, with rangeValue 5, a roll of 2 drops a coin and sends a zombie from the
	/// right.
	/// </summary>
	public virtual IEnumerator Spawn()
	{
		Pool.spawning = true;
		randNum = UnityEngine.Random.Range(0, rangeValue);
		switch (randNum)
		{
			case 0:
			{
				audio1.audio.PlayOneShot(zombie1);
				StartCoroutine_Auto(SpawnzL());
				break;
			}
			case 1:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawnzL());
				break;
			}
			case 2:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawnzR());
				break;
			}
			case 3:
			{
				audio1.audio.PlayOneShot(zombie2);
				StartCoroutine_Auto(SpawnzR());
				break;
			}
			case 4:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawncL());
				break;
			}
			case 5:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawncR());
				break;
			}
			case 6:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawnFly());
				break;
			}
			case 7:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawnChain());
				break;
			}
			case 8:
			{
				// If the roll misses, no spawn routine runs, so this branch itself waits and
				// clears the flag.
				blah = UnityEngine.Random.Range(0, 5);
				if (blah == 3)
				{
					StartCoroutine_Auto(SpawnCycle());
				}
				else
				{
					yield return new WaitForSeconds(wait);
					Pool.spawning = false;
				}
				break;
			}
			case 9:
			{
				// Same one-in-five roll as case 8, for a tank.
				blah = UnityEngine.Random.Range(0, 5);
				if (blah == 3)
				{
					StartCoroutine_Auto(SpawnTank());
				}
				else
				{
					yield return new WaitForSeconds(wait);
					Pool.spawning = false;
				}
				break;
			}
			case 10:
			{
				StartCoroutine_Auto(SpawnzL());
				break;
			}
			case 11:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawnzR());
				break;
			}
			case 12:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawncL());
				break;
			}
			case 13:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawncR());
				break;
			}
			default:
			{
				SpawnCoin();
				StartCoroutine_Auto(SpawnzL());
				break;
			}
		}
	}
	
	/// <summary>
	/// checking1 is set before the two-second yield so Update does not start more checks meanwhile;
	/// it is cleared at the end, allowing the next check.
	/// </summary>
	public virtual IEnumerator ScoreCheck()
	{
		switch (curLevel)
		{
			case 2:
			{
				checking1 = true;
				yield return new WaitForSeconds(2);
				// Thresholds run in order, so the last true one wins: a score of 800 gives 0.6 and
				// then 0.5. A score from 100 to 200 changes nothing and keeps the previous wait.
				if (ScoreScript.score < 100)
				{
					wait = 0.8f;
				}
				if (ScoreScript.score > 200)
				{
					wait = 0.6f;
				}
				if (ScoreScript.score > 700)
				{
					wait = 0.5f;
				}
				// Six always lets the left-to-right enemy kinds from case 4 and centre-left from
				// case 5 be chosen; 1000+ adds fliers (case 6), and 1300+ opens cases up to 12.
				rangeValue = 6;
				if (ScoreScript.score > 1000)
				{
					rangeValue = 7;
				}
				if (ScoreScript.score > 1300)
				{
					rangeValue = 13;
				}
				checking1 = false;
				break;
			}
			case 3:
			{
				checking1 = true;
				yield return new WaitForSeconds(2);
				// Level 3 has one threshold: above 1500 is fastest and widest, otherwise wait 0.5
				// with range 6.
				if (ScoreScript.score > 1500)
				{
					rangeValue = 13;
					wait = 0.4f;
				}
				else
				{
					wait = 0.5f;
					rangeValue = 6;
				}
				checking1 = false;
				break;
			}
			default:
			{
				checking1 = true;
				yield return new WaitForSeconds(2);
				// Default levels use the same score steps as level 2 but with slower waits (1,
				// 0.7, 0.5).
				if (ScoreScript.score < 100)
				{
					wait = 1;
				}
				if (ScoreScript.score > 200)
				{
					wait = 0.7f;
				}
				if (ScoreScript.score > 700)
				{
					wait = 0.5f;
				}
				rangeValue = 6;
				if (ScoreScript.score > 1000)
				{
					rangeValue = 7;
				}
				if (ScoreScript.score > 1300)
				{
					rangeValue = 13;
				}
				checking1 = false;
				break;
			}
		}
	}
	
	/// <summary>
	/// Takes the first inactive left zombie and puts it at left1; if all ten are active nothing
	/// appears, yet the wait and flag reset still happen.
	/// </summary>
	public virtual IEnumerator SpawnzL()
	{
		for (i = 0; i < 10; i++)
		{
			if (!zL[i].active)
			{
				zL[i].transform.position = left1.transform.position;
				zL[i].active = true;
				zL[i].SetActiveRecursively(true);
				break;
			}
		}
		yield return new WaitForSeconds(wait);
		Pool.spawning = false;
	}
	
	public virtual IEnumerator SpawnzR()
	{
		for (i = 0; i < 10; i++)
		{
			if (!zR[i].active)
			{
				zR[i].transform.position = right1.transform.position;
				zR[i].active = true;
				zR[i].SetActiveRecursively(true);
				break;
			}
		}
		yield return new WaitForSeconds(wait);
		Pool.spawning = false;
	}
	
	/// <summary>
	/// Scans only the first 7 of the 10 slots, so at most seven of these are placed from here.
	/// </summary>
	public virtual IEnumerator SpawncL()
	{
		for (i = 0; i < 7; i++)
		{
			if (!cL[i].active)
			{
				cL[i].transform.position = left1.transform.position;
				cL[i].SetActiveRecursively(true);
				cL[i].active = true;
				break;
			}
		}
		yield return new WaitForSeconds(wait);
		Pool.spawning = false;
	}
	
	public virtual IEnumerator SpawncR()
	{
		for (i = 0; i < 7; i++)
		{
			if (!cR[i].active)
			{
				cR[i].transform.position = right1.transform.position;
				cR[i].SetActiveRecursively(true);
				cR[i].active = true;
				break;
			}
		}
		yield return new WaitForSeconds(wait);
		Pool.spawning = false;
	}
	
	/// <summary>
	/// Places one coin at right2 by setting its active flag only; scans slots 0 to 17 of 20, and
	/// silently does nothing if those are all active.
	/// </summary>
	public virtual void SpawnCoin()
	{
		for (q = 0; q < 18; q++)
		{
			if (!coinss[q].active)
			{
				coinss[q].transform.position = right2.transform.position;
				coinss[q].active = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Fliers start at left2; the zombie1 clip plays only after the wait, just before the flag
	/// clears.
	/// </summary>
	public virtual IEnumerator SpawnFly()
	{
		for (i = 0; i < 10; i++)
		{
			if (!flyers[i].active)
			{
				flyers[i].transform.position = left2.transform.position;
				flyers[i].SetActiveRecursively(true);
				flyers[i].active = true;
				break;
			}
		}
		yield return new WaitForSeconds(wait);
		audio1.audio.PlayOneShot(zombie1);
		Pool.spawning = false;
	}
	
	/// <summary>
	/// Shows the jump sign before the chain enemy appears at right1; the flag is held for a fixed
	/// second, not for wait.
	/// </summary>
	public virtual IEnumerator SpawnChain()
	{
		this.Jump1();
		for (i = 0; i < 4; i++)
		{
			if (!chains[i].active)
			{
				chains[i].transform.position = right1.transform.position;
				chains[i].SetActiveRecursively(true);
				chains[i].active = true;
				break;
			}
		}
		yield return new WaitForSeconds(1);
		Pool.spawning = false;
	}
	
	/// <summary>
	/// Sign, a one-second pause, the motor sound, then the cycle at right1 with a coin on arrival
	/// and another a second later. With a free slot that is about 3 s before the flag clears; with
	/// none, about 2 s.
	/// </summary>
	public virtual IEnumerator SpawnCycle()
	{
		this.Jump1();
		yield return new WaitForSeconds(1);
		audio1.audio.PlayOneShot(motor);
		for (i = 0; i < 4; i++)
		{
			if (!cycles[i].active)
			{
				cycles[i].transform.position = right1.transform.position;
				cycles[i].SetActiveRecursively(true);
				cycles[i].active = true;
				SpawnCoin();
				yield return new WaitForSeconds(1);
				SpawnCoin();
				break;
			}
		}
		yield return new WaitForSeconds(1);
		Pool.spawning = false;
	}
	
	/// <summary>
	/// Shows the watch-out sign, waits a second, then places the first inactive tank at left1.
	/// </summary>
	public virtual IEnumerator SpawnTank()
	{
		this.WatchOut();
		yield return new WaitForSeconds(1);
		for (i = 0; i < 4; i++)
		{
			if (!tanks[i].active)
			{
				tanks[i].transform.position = left1.transform.position;
				tanks[i].SetActiveRecursively(true);
				tanks[i].active = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Static, so any script can call Pool.Death(transform) without an instance. Uses a local i,
	/// leaving the shared field alone. The effect appears at t.position, and nothing happens if all
	/// ten are active.
	/// </summary>
	public static void Death(Transform t)
	{
		for (int i = 0; i < 10; i++)
		{
			if (!Pool.deaths[i].active)
			{
				Pool.deaths[i].transform.position = t.position;
				Pool.deaths[i].active = true;
				Pool.deaths[i].SetActiveRecursively(true);
				break;
			}
		}
	}
	
	/// <summary>
	/// Same as Death, drawing on the deathsC pool of ten.
	/// </summary>
	public static void DeathC(Transform t)
	{
		for (int i = 0; i < 10; i++)
		{
			if (!Pool.deathsC[i].active)
			{
				Pool.deathsC[i].transform.position = t.position;
				Pool.deathsC[i].active = true;
				Pool.deathsC[i].SetActiveRecursively(true);
				break;
			}
		}
	}
	
	/// <summary>
	/// Tank deaths have only four slots, so a fifth effect is skipped while four are still showing.
	/// </summary>
	public static void DeathT(Transform t)
	{
		for (int i = 0; i < 4; i++)
		{
			if (!Pool.deathsT[i].active)
			{
				Pool.deathsT[i].transform.position = t.position;
				Pool.deathsT[i].active = true;
				Pool.deathsT[i].SetActiveRecursively(true);
				break;
			}
		}
	}
	
	/// <summary>
	/// Flier death effect at t's position, from ten slots.
	/// </summary>
	public static void DeathF(Transform t)
	{
		for (int i = 0; i < 10; i++)
		{
			if (!Pool.deathsF[i].active)
			{
				Pool.deathsF[i].transform.position = t.position;
				Pool.deathsF[i].active = true;
				Pool.deathsF[i].SetActiveRecursively(true);
				break;
			}
		}
	}
	
	/// <summary>
	/// Twenty slots for the +10 popup, twice the size of the other popup pools; only the active
	/// flag is set.
	/// </summary>
	public static void Points10(Transform t)
	{
		for (int i = 0; i < 20; i++)
		{
			if (!Pool.p1[i].active)
			{
				Pool.p1[i].transform.position = t.position;
				Pool.p1[i].active = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Ten slots for the +50 popup.
	/// </summary>
	public static void Points50(Transform t)
	{
		for (int i = 0; i < 10; i++)
		{
			if (!Pool.p5[i].active)
			{
				Pool.p5[i].transform.position = t.position;
				Pool.p5[i].active = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Ten slots for the negative popup.
	/// </summary>
	public static void PointsNeg50(Transform t)
	{
		for (int i = 0; i < 10; i++)
		{
			if (!Pool.pNeg5[i].active)
			{
				Pool.pNeg5[i].transform.position = t.position;
				Pool.pNeg5[i].active = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Moves the first free bullet to t's position and switches it on; if all ten bullets are
	/// active, the shot is skipped.
	/// </summary>
	public static void Shoot(Transform t)
	{
		for (int i = 0; i < 10; i++)
		{
			if (!Pool.enemyBullets[i].active)
			{
				Pool.enemyBullets[i].transform.position = t.position;
				Pool.enemyBullets[i].active = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Places a jump sign at jumpArea; SpawnChain and SpawnCycle call it ahead of their enemies.
	/// </summary>
	public virtual void Jump1()
	{
		for (i = 0; i < 4; i++)
		{
			if (!jumps[i].active)
			{
				jumps[i].transform.position = jumpArea.position;
				jumps[i].active = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Places a watch-out sign at watchOutArea ahead of a tank; with all four signs active none is
	/// shown.
	/// </summary>
	public virtual void WatchOut()
	{
		for (i = 0; i < 4; i++)
		{
			if (!watchOuts[i].active)
			{
				watchOuts[i].transform.position = watchOutArea.position;
				watchOuts[i].active = true;
				break;
			}
		}
	}
}
