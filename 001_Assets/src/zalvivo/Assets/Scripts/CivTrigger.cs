/*
 * Reacts to a civilian's trigger: a layer-8 hit plays a sound, deactivates the hitting object,
 * costs 50 score and counts a civilian killed, and either layer 8 or layer 13 then calls
 * Pool.DeathC and deactivates the civilian.
 */
using UnityEngine;


public class CivTrigger : MonoBehaviour {
	private Transform t;
	private GameObject g;
	private GameObject player;
	public AudioClip ow;
	
	public void Awake () {
		t = this.transform;
		g = this.gameObject;
		player = GameObject.Find("PlayerSpawner");
	}
	
	public void OnTriggerEnter (Collider c) {
		if (c.gameObject.layer == 8) {
			player.audio.PlayOneShot (ow);
			c.gameObject.active = false;
			Pool.DeathC(t);
			Pool.PointsNeg50(t);
			ScoreScript.score -= 50;
			ScoreScript.civKilled++;
			g.SetActiveRecursively(false);
			g.active = false;
		}
		else if (c.gameObject.layer == 13) {
			Pool.DeathC(t);
			g.SetActiveRecursively(false);
			g.active = false;
		}
	}

}
