/*
 * Runs the player side of a level. Awake instantiates the player prefab, looks up its parts by
 * name and fills two pools of ten inactive projectiles. Update turns Escape/Menu presses and touch
 * raycasts on named buttons into jumping, shooting, pausing, retrying or returning home. The shoot
 * coroutines reuse pooled projectiles and flip the player textures toward the shot. Die and Stats
 * show the end-of-run screen and update the high score held in ScoreScript statics.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawnplayer : MonoBehaviour
{
	public Transform player;
	public GameObject projectile;
	public GameObject projectile2;
	public Transform gun;
	RaycastHit hit;
	Ray ray;
	GameObject player1, head1, body1, gun1, leftShot1, rightShot1;
	public Transform body;
	public Transform head;
	public Transform button;
	public float speed = 20;
	public Transform pausebutton;
	public bool paused;
	public Material pausedTex;
	public Material playText;
	public Transform weapon;
	public Transform coverObject;
	public Transform gameOver;
	public Transform fadeObject;
	public Transform controlButtons;
	public int i, i2;
	/// <summary>
	/// Each direction has ten projectiles, created in Awake and reused by toggling them active; the
	/// loops also hard-code the count 10.
	/// </summary>
	public GameObject[] p1 = new GameObject[10];
	public GameObject[] p2 = new GameObject[10];
	public GameObject box;
	public Transform stats;
	public GameObject statZ, statC, bCoins;
	public Transform button1, button2, coinT, scoreT, loading;
	AudioClip weaponSound;

		void Awake()
		{
		box = GameObject.Find("ScoreBox(Clone)");

		Instantiate(player, transform.position, transform.rotation);
		// These lookups succeed only because the prefab was instantiated on the line above; Find
		// matches the clone's name.
		player1 = GameObject.Find("PlayerPrefab(Clone)");
		head1 = GameObject.Find("PlayerHead");
		body1 = GameObject.Find("PlayerTorso");
		gun1 = GameObject.Find("PlayerGun");
		leftShot1 = GameObject.Find("ShotLeft");
		rightShot1 = GameObject.Find("ShotRight");
		weaponSound = ScoreScript.myClip;

		i = 0;
		while (i < 10)
		{
		p1[i] = Instantiate(projectile, transform.position, Quaternion.identity) as GameObject;
		p2[i] = Instantiate(projectile2, transform.position, Quaternion.identity) as GameObject;
		p1[i].gameObject.active = false;
		p2[i].gameObject.active = false;
		i++;
		}
		}

		void Update()
		{
			if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
			{
			// timeScale is global and persists across a level load, so it is reset here in case
			// the game was paused.
			Time.timeScale = 1;
			box.SendMessage("ScoreSave");
			SpawnScript.bossBattleOn = false;
			Application.LoadLevel(0);
			}

			// Only touches in the Began phase count, so a held finger acts once. Each touch is
			// raycast up to 40 units from the main camera and dispatched by the name of the
			// collider it hits.
			for (i2 = 0; i2 < Input.touchCount; i2++)
			if (Input.GetTouch(i2).phase == TouchPhase.Began)
			{
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(i2).position);
			if(Physics.Raycast(ray, out hit, 40))
				{
					// While paused, Jump, Left and Right are ignored, but Pause, Retry and Home
					// still work, because Update keeps running at timeScale 0.
					if (hit.collider.gameObject.name == "Jump" && !paused)
					Jumping();
					else if (hit.collider.gameObject.name == "Left" && !paused)
					StartCoroutine(ShootLeft());
					else if (hit.collider.gameObject.name == "Right" && !paused)
					StartCoroutine(ShootRight());
					else if (hit.collider.gameObject.name == "Pause")
					PauseCheck();
					else if (hit.collider.gameObject.name == "Retry")
					Retry();
					else if (hit.collider.gameObject.name == "Home")
					Home();
				}
			}
		}


		IEnumerator ShootLeft()
		{
		audio.PlayOneShot(weaponSound);
		gun1.animation.Play("ShootAnimLeft");
		i = 0;
			// Takes the first inactive projectile. If all ten are active, no projectile fires, but
			// the sound, the animation and the shot counters still run.
			while (i < 10)
			{
			if (p1[i].gameObject.active == false)
				{
				p1[i].transform.position = leftShot1.transform.position;
				p1[i].gameObject.active = true;
				break;
				}
			i++;
			}

		// A negative x texture scale mirrors the head, body and gun; ShootRight sets x back to 1.
		head1.renderer.material.mainTextureScale = new Vector2(-1, -1);
		body1.renderer.material.mainTextureScale = new Vector2(-1, -1);
		gun1.renderer.material.mainTextureScale = new Vector2(-1, -1);

		ScoreScript.shotsFired++;
		ScoreScript.totalShots++;

		// This wait uses scaled time, so while the game is paused the gun animation does not
		// switch back.
		yield return new WaitForSeconds(1);
		gun1.animation.Play("PlayerGun Animation");
		}
		IEnumerator ShootRight()
		{
		audio.PlayOneShot(weaponSound);
		gun1.animation.Play("ShootAnim");
		i = 0;
			while (i < 10)
			{
			if (p2[i].gameObject.active == false)
				{
				p2[i].transform.position = rightShot1.transform.position;
				p2[i].gameObject.active = true;
				break;
				}
			i++;
			}

		head1.renderer.material.mainTextureScale = new Vector2(1, -1);
		gun1.renderer.material.mainTextureScale = new Vector2(1, -1);

		body1.renderer.material.mainTextureScale = new Vector2(1, -1);

		ScoreScript.shotsFired++;
		ScoreScript.totalShots++;

		yield return new WaitForSeconds(1);
		gun1.animation.Play("PlayerGun Animation");
		}

		void Jumping()
		{
		player1.animation.Play("Jumping");
		}

		void Retry()
		{
		// Saves the score, zeroes the per-run totals and loads scene 1; unlike Home, it also
		// clears zomKilledTemp.
		Time.timeScale = 1;
		loading.position = new Vector3(-1,2.5f,-57);
		box.SendMessage("ScoreSave");
		paused = false;
		ScoreScript.score = 0;
		ScoreScript.civKilled = 0;
		ScoreScript.shotsFired = 0;
		ScoreScript.civSavedTemp = 0;
		ScoreScript.zomKilledTemp = 0;
		SpawnScript.bossBattleOn = false;
		Application.LoadLevel(1);
		}

		void Home()
		{
		Time.timeScale = 1;
		loading.position = new Vector3(-1,2.5f,-57);
		box.SendMessage("ScoreSave");
		paused = false;
		ScoreScript.score = 0;
		ScoreScript.civKilled = 0;
		ScoreScript.civSavedTemp = 0;
		ScoreScript.shotsFired = 0;
		SpawnScript.bossBattleOn = false;
		Application.LoadLevel(0);
		}

		void PauseCheck()
		{
			if (!paused)
			{
			Time.timeScale = 0;
			paused = true;
			pausebutton.renderer.material = playText;
			}
			else if (paused)
			{
			Time.timeScale = 1;
			paused = false;
			pausebutton.renderer.material = pausedTex;
			}
		}
	public void Die()
	{
		coverObject.transform.position = new Vector3(-34,23,-30);
		stats.animation.Play();
		button1.animation.Play();
		button2.animation.Play();
		StartCoroutine(Stats());
		controlButtons.transform.position = new Vector3(2.708867f, 0, 30);
		// The comparison is strictly greater, so tying the high score leaves it unchanged.
		if (ScoreScript.score > ScoreScript.hiScore)
		ScoreScript.hiScore = ScoreScript.score;
	}
	public IEnumerator Stats()
	{
		// Reveals the three stat objects at 1 s, 1.5 s and 2 s after Die.
		yield return new WaitForSeconds(1);
		statZ.active = true;
		yield return new WaitForSeconds(0.5f);
		statC.active = true;
		yield return new WaitForSeconds(0.5f);
		bCoins.active = true;
	}
}
