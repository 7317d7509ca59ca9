/*
 * Counts the "Civilians saved" label up from 0 to ScoreScript.civSavedTemp, one every 0.05 s. The
 * loop rereads the bound on each pass.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StatC : MonoBehaviour {
	public int cSaved = 0;
	public int i;
	private TextMesh mesh;
	
	public virtual void Awake () {
	
		mesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		cSaved = 0;
		StartCoroutine(Increment());
		    
	}
	
	public virtual void  Update () {
		mesh.text = "Civilians saved: " + cSaved;
		    
	}
	
	public virtual IEnumerator Increment () {
		
		i=0;
		while(i < ScoreScript.civSavedTemp)
		{
		cSaved++;
		yield return new WaitForSeconds(0.05f);
		i++;
		}
	}
	
	public virtual void  Main () {
	}
}
