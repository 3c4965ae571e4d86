/*
 * Score screen GUI offering an other-games page, a pro-version page and a Next button to "garage",
 * drawn only while timeScale is nonzero. Main, if called, sizes the "bkd" backdrop to the screen
 * and places the "timeup" text, but only in the "scor" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class scoreScript : MonoBehaviour {
	public GameObject bkd;
	public Font font1;
	public GameObject timeup;
	public Texture2D remAds;
	public GameObject guiblack;
	
	public virtual void Start () {
		guiblack = GameObject.Find("guiblack");
	}
	public virtual void OnGUI() {
		if (Time.timeScale != 0) {
			GUI.depth = 0;
			GUI.backgroundColor = new Color(0, 0, 0, 0);
			GUI.color = Color.red;
			if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.7f, Screen.width * 0.3f, Screen.height * 0.1f), "Other Games"))
				Application.OpenURL("market://search?q=pub:SampleStudio");
			if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.3f, Screen.height * 0.1f), "Next"))
				Application.LoadLevel("garage");
			// GUI.skin is shared, so centring applies only to the yellow button and the lower-left
			// alignment set afterwards stays in effect for later buttons.
			GUI.skin.button.alignment = TextAnchor.MiddleCenter;
			GUI.color = Color.yellow;
			if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.05f, Screen.width * 0.35f, Screen.height * 0.2f), remAds))
				Application.OpenURL("market://details?id=com.sampleapps.threedtaxipro");
			GUI.skin.button.alignment = TextAnchor.LowerLeft;
		}
	}
	public virtual void Main() {
		bkd = GameObject.Find("bkd");
		timeup = GameObject.Find("timeup");
		if (Application.loadedLevelName == "scor") {
			// Rect and Vector2 are structs, so each size or offset change reads the value, edits
			// one field and writes it back.
			Rect inset = bkd.GetComponent<GUITexture>().pixelInset;
			inset.width = Screen.width;
			bkd.GetComponent<GUITexture>().pixelInset = inset;
			inset = bkd.GetComponent<GUITexture>().pixelInset;
			inset.height = Screen.height;
			bkd.GetComponent<GUITexture>().pixelInset = inset;
			
			// The font scales with screen width: on a 1920-wide screen 0.09*1920 = 172.8,
			// truncated to 172.
			timeup.GetComponent<GUIText>().fontSize = (int)(Screen.width * 0.09f);
			Vector2 offset = timeup.GetComponent<GUIText>().pixelOffset;
			// The offset puts the text 33% of the width across and 80% of the height up from its
			// anchor.
			offset.x = Screen.width * 0.33f;
			timeup.GetComponent<GUIText>().pixelOffset = offset;
			offset = timeup.GetComponent<GUIText>().pixelOffset;
			offset.y = Screen.height * 0.8f;
			timeup.GetComponent<GUIText>().pixelOffset = offset;
		}
	}
}
