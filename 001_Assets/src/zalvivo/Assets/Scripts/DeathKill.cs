/*
 * Deactivates the object and its children 0.5 seconds after its first Update, while each Update
 * starts one more such coroutine.
 */
using UnityEngine;
using System.Collections;


public class DeathKill : MonoBehaviour {

	public void Update(){
		StartCoroutine(wait() );
	}
	public IEnumerator wait() {
		yield return new WaitForSeconds(0.5f);
		gameObject.SetActiveRecursively(false);
		gameObject.active = false;
	}
}
