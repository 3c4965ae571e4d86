/*
 * Positions the GUITexture's pixel inset at 10% of screen width and 80% of screen height, with
 * zero size.
 */
using UnityEngine;

[System.Serializable]
public class closse : MonoBehaviour {


	public virtual void Main () {

	// Rect is a struct, so each change is written back.
	Rect r = GetComponent<GUITexture>().pixelInset;
	r.x = Screen.width * 0.1f;
	GetComponent<GUITexture>().pixelInset = r;

	Rect t = GetComponent<GUITexture>().pixelInset;
	t.y = Screen.height * 0.8f;
	GetComponent<GUITexture>().pixelInset = t;


	Rect p = GetComponent<GUITexture>().pixelInset;
	p.width = Screen.width * 0;
	GetComponent<GUITexture>().pixelInset = p;

	Rect c = GetComponent<GUITexture>().pixelInset;
	c.height = Screen.width * 0;
	GetComponent<GUITexture>().pixelInset = c;

	}

}
