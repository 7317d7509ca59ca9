/*
 * Each frame starts a coroutine that, one second later, resets the object's world rotation to
 * identity.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cameramove : MonoBehaviour {

	public virtual void  Update () {
	StartCoroutine(move());  
	}
	
	public virtual IEnumerator move () {
		yield return new WaitForSeconds(1.0f);
		transform.rotation = Quaternion.identity;
	}

	
	public virtual void  Main () {
	}
}
