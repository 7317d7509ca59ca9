/*
 * Moves the object every frame along its local x axis at a speed set by the first true flag. With
 * no flag set, it rises instead and is deactivated 0.6 seconds later.
 */
using UnityEngine;
using System.Collections;


public class MovementScript : MonoBehaviour {
	public bool isRight;
	public bool isLeft;
	public bool isFly, isCycle;
	public bool isChest;
	public bool isChain, isCoin;
	public bool waiting;
	private Transform t;
	private GameObject g;
	
	public void Start () {
		t = this.transform;
		g = this.gameObject;
	}
	
	public void Update () {
		// Vector3.left times a positive speed moves toward local -x and a negative speed toward
		// +x, so isRight moves 26 units per second toward -x and isLeft 25 toward +x.
		if (isRight) t.Translate(Vector3.left*26*Time.deltaTime);
		else if (isLeft) t.Translate(Vector3.left*-25*Time.deltaTime);
		else if (isFly) t.Translate(Vector3.left*-20*Time.deltaTime);
		else if (isCycle) t.Translate(Vector3.left*33*Time.deltaTime);
		else if (isChain) t.Translate(Vector3.left*27*Time.deltaTime);
		else if (isCoin) t.Translate(Vector3.left*15*Time.deltaTime);
		else {
			// Each frame in this branch starts a new coroutine, so the first one deactivates the
			// object 0.6 seconds after rising began.
			t.Translate(Vector3.up*10*Time.deltaTime);
			StartCoroutine(wait(g));
		}
	}
	
	public IEnumerator wait(GameObject g){
		yield return new WaitForSeconds(0.6f);
		g.active = false;
	}
}
