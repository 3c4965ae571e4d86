/*
 * Persistent controller for a sliding ad panel. Start downloads a pipe-separated reply from link,
 * then an image shown on the "imagine" GUITexture. OnGUI eases pozitia toward pozitiap, moves the
 * "guiblack" backdrop with it, and, only when the reply's access digit is 1, draws an arrow that
 * toggles the panel between open (target -0.01) and closed (target 0.96). The tag on guiblack
 * records whether the panel is open, and timeScale is 0 whenever pozitia is below zero.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class sageataInterstital : MonoBehaviour {
	public Texture sageata1;
	public Texture sageata2;
	public Texture sageata;
	/// <summary>
	/// alpha pulses between about 0.3 and 1 to make the arrow blink.
	/// </summary>
	public float alpha;
	public bool urcaalpha;
	
	/// <summary>
	/// pozitia is the panel offset as a fraction of screen width; pozitiap is the target it eases
	/// toward.
	/// </summary>
	public float pozitia;
	public float pozitiap;
	
	public bool reclama;
	
	public Texture black;
	
	/// <summary>
	/// The address queried in Start comes from this serialized field, not from code.
	/// </summary>
	public string link;
	public string linkImagine;
	public string linkMarket;
	public string result;
	public int access = 0;
	public GameObject imagine;
	public GameObject guiblack;
	public Texture2D pplay;
	
	public float w;
	public float h;
	
	public Texture done;
	public virtual void Awake() {
		DontDestroyOnLoad(this);
	}
	public virtual IEnumerator Start () {
		reclama = false;
		pozitiap = 0.96f;
		sageata = sageata1;
		guiblack = GameObject.Find("guiblack");
		
		// ----------------partea1
		WWW www = new WWW(link);
		yield return www;
		result = www.text;
		// Same reply format as in sageata: image link, store link, then the access digit.
		linkImagine = result.Substring(0, result.IndexOf("|"));
		result = result.Substring(result.IndexOf("|") + 1);
		linkMarket = result.Substring(0, result.IndexOf("|"));
		result = result.Substring(result.IndexOf("|") + 1);
		access = int.Parse(result.Substring(0, 1));
		                   
		www = new WWW(linkImagine);
		yield return www;
		imagine = GameObject.Find("imagine");
		imagine.GetComponent<GUITexture>().texture = www.texture;
		w = www.texture.width;
		h = www.texture.height;
	}
	public virtual void Update() {
		// imagine stays null until the image download finishes, so nothing is laid out before
		// then.
		if (imagine == null)
			return;
		// The height is 80% of the screen and the width is 0.8*Screen.width divided by w/h,
		// centred; pozitia*10000 pushes it far off screen when closed (0.96 gives 9600 px) and
		// only slightly left when open (-0.01 gives -100 px). For a 600x300 image on a 1920-wide
		// screen the width is 768 and x is 960-384-100 = 476 when open.
		imagine.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.5f - Screen.width * 0.8f / (w / h) / 2 + pozitia * 10000, Screen.height * 0.1f, Screen.width * 0.8f / (w / h), Screen.height * 0.8f);
		if (imagine.GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
			if (Input.GetMouseButtonDown(0)) {
				Application.OpenURL(linkMarket);
				pozitiap = 0.96f;
				reclama = false;
				sageata = sageata1;
			}
		}
	}
	public virtual void OnGUI() {
		GUI.backgroundColor = new Color(0, 0, 0, 0);
		// vizualizare interstital
		if (guiblack.tag != "Interstital") {
			// On "scor" the Next button loads "garage" and opens the panel at once; the tag then
			// keeps this button from being drawn while the panel stays open.
			if (Application.loadedLevelName == "scor") {
				GUI.depth = 0;
				GUI.color = Color.red;
				if (GUI.Button(new Rect(Screen.width * 0.75f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.1f), "Next")) {
					Application.LoadLevel("garage");
					pozitiap = -0.01f;
					reclama = true;
					sageata = sageata2;
					guiblack.tag = "Interstital";
					print(guiblack.tag);
				}
			}
		}
					
		// OnGUI can run several times per frame, so this ease and the alpha steps below advance
		// once per GUI event rather than once per frame.
		pozitia = Mathf.Lerp(pozitia, pozitiap, Time.deltaTime * 5);
		
		// urca alpha si coboara
		if (urcaalpha == true) {
			alpha += 0.0035f;
			if (alpha > 0.99f)
				urcaalpha = false;
		} else if (urcaalpha == false) {
			alpha -= 0.0035f;
			if (alpha < 0.3f)
				urcaalpha = true;
		}
		
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		if (access == 1) {
			// The arrow is placed at pozitia of the width, so it rides along the panel's edge.
			if (GUI.Button(new Rect(Screen.width * pozitia, Screen.height * 0.5f - Screen.width * 0.05f, Screen.width * 0.05f, Screen.width * 0.1f), this.sageata)) {
				if (reclama) {
					// Closing snaps pozitia just above zero so timeScale returns to 1 in this same
					// call instead of waiting for the ease to cross zero.
					pozitia = 0.001f;
					pozitiap = 0.96f;
					reclama = false;
					sageata = sageata1;
					guiblack.tag = "Untagged";
					print(guiblack.tag);
				} else if (!reclama) {
					pozitiap = -0.01f;
					reclama = true;
					sageata = sageata2;
					guiblack.tag = "Interstital";
					print(guiblack.tag);
				}
			}
		}
					
		color = GUI.color;
		color.a = 1;
		GUI.color = color;
		// Above 0.9 of the width the backdrop is parked ten screen widths away; otherwise it is
		// oversized (1.3w by 1.4h) and shifted with pozitia to cover the area around the panel.
		if (pozitia < 0.9f)
			guiblack.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * -0.1f + Screen.width * pozitia, Screen.height * -0.2f, Screen.width * 1.3f, Screen.height * 1.4f);
		else
			guiblack.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 10, Screen.height * -0.2f, Screen.width * 1.3f, Screen.height * 1.4f);
		// The open target of -0.01 lets pozitia cross below zero, which is what pauses the game.
		if (pozitia < 0)
			Time.timeScale = 0;
		else
			Time.timeScale = 1;
	}
	public virtual void Main() {
	}
}
