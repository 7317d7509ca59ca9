/*
 * Makes a tank fire a bullet about once a second after a one-second start delay. Update starts
 * Shoot whenever neither the shooting flag nor the waiting flag is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TankScript : MonoBehaviour
{
public Transform tankGun;
public Transform launcher;
public Transform bullet;
public bool shooting;
public Transform player;
public bool waiting;

	void Awake()
	{
	StartCoroutine(Wait());
	}
	// Update is called once per frame
	void Update () {
	if(!shooting && !waiting)
	StartCoroutine(Shoot());
	}

	IEnumerator Shoot()
	{
	shooting = true;
	// The barrel is chosen before the wait: 0 fires from tankGun and 1 fires from launcher. Each
	// bullet is destroyed after 4 s.
	int shot = Random.Range(0,2);
	yield return new WaitForSeconds(1);
	if (shot == 0)
	{
	Transform blah = Instantiate(bullet, tankGun.position, Quaternion.identity) as Transform;
	Destroy(blah.gameObject, 4);
	}
	else
	{
	Transform blah = Instantiate(bullet, launcher.position, Quaternion.identity) as Transform;
	Destroy(blah.gameObject, 4);
	}
	shooting = false;
	}

	IEnumerator Wait()
	{
	waiting = true;
	yield return new WaitForSeconds(1);
	waiting = false;
	}
}
