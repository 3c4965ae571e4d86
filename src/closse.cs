using UnityEngine;

[System.Serializable]
public class closse : MonoBehaviour {


	public virtual void Main () {

	// The texture sits 10% in from the left edge and 80% up from the bottom, in pixels.
	float pos_x = Screen.width * 0.1f;

	Rect r = GetComponent<GUITexture>().pixelInset;
	r.x = pos_x;
	GetComponent<GUITexture>().pixelInset = r;

	float sh = Screen.height * 0.8f;

	Rect t = GetComponent<GUITexture>().pixelInset;
	t.y = sh;
	GetComponent<GUITexture>().pixelInset = t;


	// Screen.width * 0 is always 0, so the inset ends up with zero width and height.
	int w = Screen.width * 0;

	Rect p = GetComponent<GUITexture>().pixelInset;
	p.width = w;
	GetComponent<GUITexture>().pixelInset = p;

	int h = Screen.width * 0;

	Rect c = GetComponent<GUITexture>().pixelInset;
	c.height = h;
	GetComponent<GUITexture>().pixelInset = c;

	}

}
