/*
 * Scrolls a material's texture each frame, adding uvAnimationRate times frame time to a running
 * offset, so (1,0) moves one U unit per second.
 */
using UnityEngine;


public class AnimatedUVs : MonoBehaviour {
	
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	public int materialIndex = 0;
	
	Vector2 uvOffset = Vector2.zero;
	
	private Renderer r;
	
	void Awake()
	{
		r = renderer;
	}
	void LateUpdate()
	{
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		r.materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
	}
}
