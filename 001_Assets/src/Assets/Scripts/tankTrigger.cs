/*
 * Gives a boss tank hit points and a firing loop through Pool. Each layer-8 hit removes one health
 * and awards 10 points. At zero health the tank is deactivated, reported to Pool, counted in
 * bossKilled and reset to 40 health.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TankTrigger : MonoBehaviour
{
GameObject p;
GameObject g;
Transform t;
public int health = 39;
public bool shooting;
public Transform launcher;
public Transform tankGun;
public bool delay;
public AudioClip zombie1;


	void Awake()
	{
		shooting = false;
		g = gameObject;
		t = transform;
		p = GameObject.Find("PlayerSpawner");
	}
	// Use this for initialization
	void Start () {
	StartCoroutine(Wait());
	shooting = false;
	}

	void OnTriggerEnter(Collider c)
	{
	if (c.gameObject.layer == 8)
		{
		health--;
		Pool.Points10(t);
		ScoreScript.score = ScoreScript.score + 10;
		if (health <= 0)
			{
			g.SetActiveRecursively(false);
			Pool.DeathT(t);
			Pool.spawning = false;
			health = 40;
			ScoreScript.bossKilled++;
			shooting = false;
			g.active = false;
			}
		}
	}
	// Update is called once per frame
	void Update () {
	// While health is 40, each frame's Wait sets delay before the check below, so the tank does
	// not fire until its first hit.
	if (health == 40)
	StartCoroutine(Wait());
	if (!delay && !shooting)
	StartCoroutine(Shoot1());
	}


	IEnumerator Shoot1()
	{
	shooting = true;
	yield return new WaitForSeconds(1);
	int shot = Random.Range(0,2);
	if (shot == 0)
	Pool.Shoot(launcher);
	else
	Pool.Shoot(tankGun);
	shooting = false;
	}

	IEnumerator Wait()
	{
	delay = true;
	yield return new WaitForSeconds(1);
	delay = false;
	}
}
