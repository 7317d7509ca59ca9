/*
 * Counts a bonus up to the run's civilians saved plus zombies killed, one step every 0.05 s, and
 * adds each step to the coins and totalCoins in ScoreScript.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StatBonusCoins : MonoBehaviour {
	public int bCoins = 0;
	public int i;
	public int temp = 0;
	private TextMesh mesh;
	
	public virtual void Awake () {
	
		mesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		bCoins = 0;
		// The target is fixed here; for example, 3 saved plus 4 killed gives 7 coins over about
		// 0.35 s.
		temp = ScoreScript.civSavedTemp + ScoreScript.zomKilledTemp;
		StartCoroutine(Increment());
		    
	}
	
	public virtual void  Update () {
		mesh.text = "Bonus Coins: " + bCoins;
		    
	}
	
	public virtual IEnumerator Increment () {
		
		
		i=0;
		while(i < temp)
		{
		bCoins++;
		ScoreScript.coins++;
		ScoreScript.totalCoins++;
		yield return new WaitForSeconds(0.05f);
		i++;
		}
	}
	
	public virtual void  Main () {
	}
}
