/*
 * Ends a zombie on trigger contact. A layer-8 contact counts a kill, adds 10 points and calls
 * Pool.Death and Pool.Points10. A layer-13 contact only calls Pool.Death. Both cases deactivate
 * the zombie.
 */
using UnityEngine;

[System.Serializable]
public class ZombieCollision : MonoBehaviour
{
	public int i;
	Transform t;
	GameObject g;

	void Start()
	{
	t = transform;
	g = gameObject;
	}

	void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.layer == 8)
		{
		c.gameObject.active = false;

			Pool.Death(t);
			Pool.Points10(t);

			ScoreScript.zomKilled++;
			ScoreScript.zomKilledTemp++;
			ScoreScript.score = ScoreScript.score + 10;

			g.SetActiveRecursively(false);
			g.active = false;
		}
		else if ( c.gameObject.layer == 13)
		{
			Pool.Death(t);
			g.SetActiveRecursively(false);
			g.active = false;
		}
	}
}
