/*
 * Handles trigger hits for many object kinds in one component, with the kind chosen by inspector
 * flags. Coins and chests pay out, bullets and invisible walls remove objects, and civilians,
 * players, zombies and the tank break apart and update the static ScoreScript counters. Breaking
 * apart unfreezes each child rigidbody and spins it. Each child is then scheduled for destruction
 * and detached before the parent is destroyed.
 */
using UnityEngine;
using System;


public class CollisionScript : MonoBehaviour {
	/// <summary>
	/// The flags are tested as an if/else chain in the order chest, coin, bullet, invisible wall,
	/// civilian, player, zombie, chain, tank, so only the first true one decides what a hit does.
	/// </summary>
	public bool isCivilian, isZombie, isPlayer, isChain, isBullet, isCoin;
	public bool isSoldier, isTank, isEnemyBullet;
	public bool isHead, isInvisWall, isCycle;
	public bool isChest;
	public Transform zombieHeadLeft, zombieHeadRight;
	public Transform points10, points50, pointsN50;
	public Transform bloodPrefab, button;
	public Transform coins;
	public Component move;
	public bool isTester;
	public AudioClip ow, duh, blah;
	public GameObject pAudio;
	public AudioClip coinSound;
	/// <summary>
	/// Counts layer-8 hits on the tank, so starting at 50 the fiftieth hit brings it to 0.
	/// </summary>
	public int tankHealth = 50;
	private Transform trans;
	private Rigidbody body;
	
	public void Awake () {
		trans = this.transform;
		body = rigidbody;
	}
		
	public void OnTriggerEnter(Collider collision){

		if(isChest){
			if(collision.gameObject.layer == 10 ){
				pAudio.audio.PlayOneShot(coinSound);
				// A chest adds 10 to both coin counts but nothing to score, unlike a single coin.
				ScoreScript.coins = ScoreScript.coins + 10;
				ScoreScript.totalCoins = ScoreScript.totalCoins + 10;
				Transform emitU = (Transform)Instantiate(coins,transform.position,Quaternion.identity);	
				Destroy(gameObject);
			}
		}
		
		else if(isCoin){
			if(collision.gameObject.layer == 10){
				pAudio.audio.PlayOneShot(coinSound);
				ScoreScript.score = ScoreScript.score + 10;
				ScoreScript.coins = ScoreScript.coins + 1;
				ScoreScript.totalCoins = ScoreScript.totalCoins + 1;
				Transform emitU = (Transform)Instantiate(points10,transform.position,Quaternion.identity);	
				Destroy(gameObject);
			}		
		}

		
		else if(isBullet){
			if(collision.gameObject.layer == 13)
				Destroy(gameObject);
			
		}
		
		else if(isInvisWall){
			// Whatever enters an invisible wall is destroyed, whatever its layer.
			Destroy(collision.gameObject);
		}
			
		else if(isCivilian){
			
			if(collision.gameObject.layer == 8 ) {
			
			pAudio.audio.PlayOneShot (ow);
			
			Destroy(collision.gameObject);
			
			// Each child is made non-kinematic and given torque so it tumbles away, with its own
			// destruction set for 0.5 seconds later.
			foreach (Transform child in transform) {
				Destroy(child.gameObject, 0.5f);
				if(child.animation) child.animation.Stop();
				child.rigidbody.isKinematic = false;
				child.rigidbody.AddTorque (0,0,-200);
			}
			
			// Detaching keeps the children from going with this object's Destroy below, so they
			// last until their delayed Destroy.
			trans.DetachChildren();
			
			ScoreScript.civKilled++;
			ScoreScript.score -= 50;
			Transform emitU = (Transform)Instantiate(pointsN50,trans.position,Quaternion.identity);
			
			Destroy (gameObject);
			
			
			}
			
			 if (collision.gameObject.layer == 13) {
				
				foreach (Transform child in transform) {
				Destroy(child.gameObject, 0.5f);
				if(child.animation) child.animation.Stop();
				child.rigidbody.isKinematic = false;
				child.rigidbody.AddTorque (0,0,-200);
				}
				trans.DetachChildren();
				Destroy (gameObject);
			}
		}
		
		else if (isPlayer) {
			// Layers 9, 13, 17, 20 and 18 are all deadly to the player.
			if( collision.gameObject.layer == 9 || collision.gameObject.layer == 13 
				|| collision.gameObject.layer == 17 || collision.gameObject.layer == 20 || collision.gameObject.layer == 18){
				
				foreach (Transform child in transform) {
				if(child.animation) child.animation.Stop();
					Destroy(child.gameObject, 0.5f);
				child.rigidbody.isKinematic = false;
				child.rigidbody.AddTorque (0,0,-200);
				}
				trans.DetachChildren();
				Destroy (gameObject);
				
				// PlayerSpawner is told to Die only when the loaded scene has build index 1.
				int index = Application.loadedLevel;
				if(index == 1){
					GameObject spawnZ = GameObject.Find("PlayerSpawner");
					spawnZ.gameObject.SendMessage("Die");
				}
			}
			// A layer-12 object touching the player is rescued for 50 score and one civilian
			// saved.
			if(collision.gameObject.layer == 12){
				Transform emitU = (Transform)Instantiate (points50, transform.position, Quaternion.identity);
				ScoreScript.score = ScoreScript.score + 50;
				ScoreScript.civSaved = ScoreScript.civSaved + 1;
				Destroy(collision.gameObject);
				}
		}
		else if (isZombie) {
			if( collision.gameObject.layer == 8 || collision.gameObject.layer == 17){
				
					// Random.Range with int arguments excludes the upper bound, so max is 0 or 1
					// and each clip plays about half the time.
					int max = UnityEngine.Random.Range (0,2);
						if (max == 0) pAudio.audio.PlayOneShot (duh);
						else pAudio.audio.PlayOneShot (blah);
				
					Destroy(collision.gameObject);
				
					foreach (Transform child in trans) {
						if(child.animation) child.animation.Stop();
						Destroy(child.gameObject, 0.5f);
						child.rigidbody.isKinematic = false;
						child.rigidbody.AddTorque (0,0,-300);
					}
				trans.DetachChildren();

				
				Transform emitU = (Transform)Instantiate(points10,transform.position,Quaternion.identity);
				// A tester zombie still breaks apart and shows the effect but leaves score and
				// kill count unchanged.
				if (!isTester) {
					ScoreScript.score = ScoreScript.score +10;
					ScoreScript.zomKilled++;
				}
				Destroy (gameObject);
			}
		else if (collision.gameObject.layer == 13) {
				foreach (Transform child in transform) {
				if(child.animation) child.animation.Stop();
				Destroy(child.gameObject, 0.5f);
				child.rigidbody.isKinematic = false;
				child.rigidbody.AddTorque (0,0,-200);
				}
				trans.DetachChildren();
				Destroy (gameObject);
			}
		}
		
		else if (isChain) {
			if( collision.gameObject.layer == 8) {
			
			Destroy(collision.gameObject);
			
			}
	
		}
		else if (isTank) {
			if( collision.gameObject.layer == 8) {
			// Each layer-8 hit costs one health and destroys the hitting object.
			tankHealth -=1;
			Destroy(collision.gameObject);
			
				if (tankHealth <= 0) {
					foreach (Transform child in transform) {
						if(child.animation) child.animation.Stop();
						Destroy(child.gameObject, 1);
						child.rigidbody.isKinematic = false;
						child.rigidbody.AddTorque (0,0,-500);
						}
		
					trans.DetachChildren();
					Transform emitU = (Transform)Instantiate(points10,trans.position,Quaternion.identity);
					// Killing the tank gives 100 score, clears the boss battle flag and counts one
					// boss killed.
					ScoreScript.score = ScoreScript.score + 100;
					SpawnScript.bossBattleOn = false;
					tankHealth = 50;
					ScoreScript.bossKilled++;
					Destroy (gameObject);
				}
			}
	
		}
	}
}
