/*
 * Each frame, starts a coroutine that reads the owned flags in ScoreScript. For every character or
 * level owned, it moves that item's select transform to a fixed local position. For the beach and
 * city levels, it also moves the lock transform to world position (0,0,10). Items whose flag is 0
 * are left where they are. The half-second wait comes after all the moves, so it only delays the
 * coroutine's end, and a new copy still starts every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ShopScript : MonoBehaviour {
	public Transform soldierSelect;
	public Transform ninjaSelect;
	public Transform archerSelect;
	public Transform magicianSelect;
	public Transform monkeySelect;
	public Transform pirateSelect;
	public Transform chickenSelect;
	public Transform citySelect;
	public Transform beachSelect;
	public Transform beachLock;
	public Transform cityLock;
	

	public virtual void  Update () {
	StartCoroutine(checkShop());
	}
	
	public virtual IEnumerator checkShop () {
		if(ScoreScript.soldierUnlocked == 1)
			soldierSelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		if(ScoreScript.ninjaUnlocked == 1)
			ninjaSelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		if(ScoreScript.archerUnlocked == 1)
			archerSelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		if(ScoreScript.magicianBought == 1)
			magicianSelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		if(ScoreScript.monkeyBought == 1)
			monkeySelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		if(ScoreScript.pirateBought == 1)
			pirateSelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		if(ScoreScript.chickenBought == 1)
			chickenSelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		if(ScoreScript.beachBought == 1)
		{
			beachLock.position = new Vector3(0, 0, 10);
			beachSelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		}
		if(ScoreScript.cityBought == 1)
		{
			cityLock.position = new Vector3(0, 0, 10);
			citySelect.localPosition = new Vector3(0.01400477f, -0.315104f, -10);
		}
			yield return new WaitForSeconds(0.5f);
	}
	
	public virtual void  Main () {
	}
}
