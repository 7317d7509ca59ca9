/*
 * Moves the object along its local x axis every frame, scaled by Time.deltaTime so speeds are per
 * second; bullet1 goes left at speed, while bullet2 and enemBullet go right, and the set flags add
 * together.
 */
using UnityEngine;

[System.Serializable]
public class BulletMove : MonoBehaviour {
	public bool bullet1;
	public bool bullet2;
	public bool enemBullet;
	public int speed = 100;
	public int speed2 = 13;
	
	private Transform trans;
	
	public virtual void Awake () {
		trans = transform;  
	}
	
	public virtual void  Update () {
		if(bullet1)
		trans.Translate(Vector3.left * speed  * Time.deltaTime);
		if (bullet2)
			trans.Translate(Vector3.left * -speed  * Time.deltaTime);
		if(enemBullet)
			trans.Translate(Vector3.left * -speed2 * Time.deltaTime);
	}
	
	public virtual void  Main () {
	}
}
