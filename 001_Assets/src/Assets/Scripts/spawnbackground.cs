/*
 * Instantiates the background1 prefab once, at this object's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class spawnbackground : MonoBehaviour
{
	public Transform background1;

	void Awake()
		{
		Transform blah = Instantiate(background1, transform.position, transform.rotation) as Transform;
		}
}
