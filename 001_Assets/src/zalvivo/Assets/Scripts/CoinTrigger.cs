/*
 * When a layer-10 collider enters, the coin plays its chime through PlayerSpawner's audio, adds 10
 * score, counts one coin in both tallies and deactivates itself.
 */
using UnityEngine;


public class CoinTrigger : MonoBehaviour {
	private Transform t;
	private GameObject g;
	private GameObject player;
	public AudioClip chime;
	
	public void Start () {
		t = this.transform;
		g = this.gameObject;
		player = GameObject.Find("PlayerSpawner");
	}

	public void OnTriggerEnter (Collider c) {
		if (c.gameObject.layer == 10) {
			player.audio.PlayOneShot (chime);
			ScoreScript.score += 10;
			ScoreScript.coins++;
			ScoreScript.totalCoins++;
			Pool.Points10(t);
			g.active = false;
		}
	}

}
