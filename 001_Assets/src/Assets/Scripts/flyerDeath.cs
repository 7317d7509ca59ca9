/*
 * When a layer-8 object enters, deactivates it, calls Pool.DeathF and Pool.Points10 at this flyer,
 * and adds 10 points. It then deactivates the flyer's direct children and the flyer itself.
 */
using UnityEngine;

[System.Serializable]
public class flyerDeath : MonoBehaviour
{
	public Pool otherScript;
	public int i;
	public Pool p;

	Transform t;
	GameObject g;

	void Awake()
	{
		t = transform;
		g = gameObject;

	p = (Pool) GameObject.Find("ScriptBox").GetComponent("Pool");

	}

	void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.layer == 8)
		{
		c.gameObject.active = false;

		Pool.DeathF(t);

		Pool.Points10(t);

		ScoreScript.score = ScoreScript.score + 10;

			foreach (Transform child in t)
			child.gameObject.active = false;

		g.active = false;
		}
	}
}
