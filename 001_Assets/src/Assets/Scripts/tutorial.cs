/*
 * On level 1, plays a timed sequence that moves tap1 and tap2 together between z -5 and z 20
 * twice, then does the same with tap3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorial : MonoBehaviour
{
	public ScoreScript g;
	public Transform tap1, tap2, tap3;

	void Awake()
	{
		if (ScoreScript.level == 1)
		StartCoroutine(Tutorial());
	}

	IEnumerator Tutorial()
	{
			// Each -5 position is held for 0.3 s, with gaps of 0.3 s or 0.1 s between moves. The
			// whole sequence finishes 2 s of scaled time after Awake.
			yield return new WaitForSeconds(0.3f);
			tap1.transform.position = new Vector3(-20,2,-5);
			tap2.transform.position = new Vector3(20,2,-5);
			yield return new WaitForSeconds(0.3f);
			tap1.transform.position = new Vector3(-20,2,20);
			tap2.transform.position = new Vector3(20,2,20);

			yield return new WaitForSeconds(0.1f);
			tap1.transform.position = new Vector3(-20,2,-5);
			tap2.transform.position = new Vector3(20,2,-5);
			yield return new WaitForSeconds(0.3f);
			tap1.transform.position = new Vector3(-20,2,20);
			tap2.transform.position = new Vector3(20,2,20);

			yield return new WaitForSeconds(0.3f);
			tap3.transform.position = new Vector3(0,2,-5);
			yield return new WaitForSeconds(0.3f);
			tap3.transform.position = new Vector3(0,2,20);

			yield return new WaitForSeconds(0.1f);
			tap3.transform.position = new Vector3(0,2,-5);
			yield return new WaitForSeconds(0.3f);
			tap3.transform.position = new Vector3(0,2,20);
	}
}
