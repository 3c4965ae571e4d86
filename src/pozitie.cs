/*
 * Full-screen ad page that stretches its GUITexture over the screen and leaves for "scor" on the
 * back key, on the close button, or on a qualifying touch on the image, the last also opening a
 * store page. Each exit clears this class's own static showInter, which is a separate field from
 * the one in interstitial.
 */
using System;
using UnityEngine;

[Serializable]
public class pozitie : MonoBehaviour {
	[NonSerialized]
	public static bool showInter;
	public bool verifica = true;
	public GameObject xbut;
	public Texture2D close;
	public bool pressed = false;
	public virtual void Start () {
		// Rect is a struct, so each field is changed by reading pixelInset, editing one value and
		// writing it back; the net result is an inset of (0, 0, Screen.width, Screen.height).
		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.x = 0;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.y = 0;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.width = Screen.width;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.height = Screen.height;
		GetComponent<GUITexture>().pixelInset = inset;
	}
	public virtual void Update() {
		if (Input.GetKeyDown("escape")) {
			showInter = false;
			Application.LoadLevel("scor");
		}
		if (!pressed) {
			// The close button in OnGUI sets pressed, after which touches here are ignored.
			for (int i = 0; i < Input.touches.Length; i++) {
				if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)) {
					// Only touches right of 13% of the width and above 0.05*height + 0.08*width
					// (touch y counts from the bottom) act, and only in their Began phase; on
					// 1920x1080 that means x > 249.6 and y > 207.6.
					if (Input.GetTouch(i).position.x > Screen.width * 0.13f) {
						if (Input.GetTouch(i).position.y > Screen.height * 0.05f + Screen.width * 0.08f) {
							if (Input.GetTouch(i).phase == TouchPhase.Began) {
								showInter = false;
								Application.OpenURL("market://details?id=com.sampleapps.threedtaxidragrace");
								Application.LoadLevel("scor");
							}
						}
					}
				}
			}
		}
	}
	public virtual void OnGUI() {
		GUI.backgroundColor = new Color(0, 0, 0, 0);
		// A negative depth draws this GUI above GUI from scripts with a higher depth value.
		GUI.depth = -20;
		if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width * 0.07f, Screen.width * 0.07f), close)) {
			print("cloose");
			showInter = false;
			pressed = true;
			Application.LoadLevel("scor");
		}
	}
	public virtual void Main() {
	}
}
