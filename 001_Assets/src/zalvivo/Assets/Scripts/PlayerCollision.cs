/*
 * Handles the player's triggers. Layer 12 rescues a civilian for 50 score and both saved counters.
 * Layers 13, 9, 17 or 18 topple the child parts and send Die to PlayerSpawner, then deactivate the
 * player one second later.
 */
using UnityEngine;
using System.Collections;


public class PlayerCollision : MonoBehaviour {

	public int health = 3;
	public GameObject o;
	private GameObject g;
	private Transform t;
	public AudioClip woohoo;
	
	public void Awake() {
		t = this.transform;
		g = this.gameObject;
		o = GameObject.Find("PlayerSpawner");
	}
	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, which allows the
	/// one-second wait before deactivation.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider c) {
			if( c.gameObject.layer == 12){
				o.audio.PlayOneShot (woohoo);
				c.gameObject.SetActiveRecursively(false);
				c.gameObject.active = false;
				ScoreScript.civSaved += 1;
				ScoreScript.civSavedTemp += 1;
				ScoreScript.score += 50;
				Pool.Points50(t);
	}
			if(c.gameObject.layer == 13 || c.gameObject.layer == 9 || c.gameObject.layer == 17 || c.gameObject.layer == 18	 ){
				foreach (Transform child in t) {
					if(child.animation) child.animation.Stop();
					child.rigidbody.isKinematic = false;
					child.rigidbody.AddTorque (0,0,-300);
				}
				o.SendMessage("Die");
				yield return new WaitForSeconds(1);
				g.active = false;
				g.SetActiveRecursively(false);
			}
	}
}
