/*
 * Counts the "Zombies Killed" label up from 0 to ScoreScript.zomKilledTemp, one every 0.05 s. The
 * loop rereads the bound on each pass.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StatZ : MonoBehaviour {
	public int zKilled = 0;
	public int i;
	private TextMesh mesh;
	
	public virtual void Awake () {
	
		mesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		zKilled = 0;
		StartCoroutine(Increment());
		    
	}
	
	public virtual void  Update () {
		mesh.text = "Zombies Killed: " + zKilled;
		    
	}
	
	public virtual IEnumerator Increment () {
		
		i=0;
		while(i < ScoreScript.zomKilledTemp)
		{
		zKilled++;
		yield return new WaitForSeconds(0.05f);
		i++;
		}
	}
	
	public virtual void  Main () {
	}
}
