/*
 * Shows ScoreScript.score in this object's TextMesh each frame and resets a negative score to
 * zero.
 */
using UnityEngine;

public class ScoreGui : MonoBehaviour {
private TextMesh mesh;

public void Awake ()
{
    mesh = gameObject.GetComponent<TextMesh>();
}
public void Update () {
	    mesh.text = "" + ScoreScript.score;
        if (ScoreScript.score < 0)
            ScoreScript.score = 0;
   
}

}
