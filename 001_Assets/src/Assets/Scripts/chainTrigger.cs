/*
 * Deactivates any object on layer 8 that enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class chainTrigger : MonoBehaviour
{
	void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.layer == 8)
		c.gameObject.active = false;
	}
}
