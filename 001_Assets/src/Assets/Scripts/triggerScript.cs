/*
 * Deactivates objects that enter the trigger. When isInvis is set, only layer-8 objects are
 * affected; otherwise any object is deactivated along with its direct children.
 */
using UnityEngine;

[System.Serializable]
public class TriggerScript : MonoBehaviour
{
	public bool isInvis;
	Transform t;
	void Awake(){t = transform;}
	void OnTriggerEnter (Collider c)
	{
		if (isInvis)
		{
		if (c.gameObject.layer == 8)
		c.gameObject.active = false;
		}
		else
		{
		c.gameObject.active = false;
			foreach (Transform child in c.transform)
			{
			child.gameObject.active = false;
			}
		}

	}
}
