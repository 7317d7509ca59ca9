/*
 * Scrolls the cached material's main texture horizontally by num units per second, adding up the
 * offset in offset over time.
 */
using UnityEngine;

[System.Serializable]
public class scrolll : MonoBehaviour {
	public float num;
	private Renderer r;
	private Material m;
	private float offset;
	
	public virtual void Awake () {
		r = renderer;
		m = gameObject.renderer.material;  
	}
	
	public virtual void  Update () {
		offset += num * Time.deltaTime;
		m.mainTextureOffset = new Vector2(offset, 0);   
	}
	
	public virtual void  Main () {
	}
}
