/*
 * Persistent object that, in the "game" scene, waits for Capsule.time to stop being positive and
 * then loads either "interstitial" or "scor", alternating between the two on successive runs
 * through the static showInter flag. verifica limits this to one load per run and is re-armed in
 * any scene other than "game" or "scor".
 */
using System;
using UnityEngine;

[Serializable]
public class interstitial : MonoBehaviour {
	public Texture2D o;
	public Texture2D close;
	
	[NonSerialized]
	public static bool showInter;
	public bool verifica = true;
	public int crack;
	public virtual void Awake() {
		DontDestroyOnLoad(gameObject);
	}
	public virtual void Update () {
		if (Application.loadedLevelName == "game") {
			if (!(Capsule.time > 0) && verifica) {
				if (showInter) {
					showInter = false;
					verifica = false;
					Application.LoadLevel("scor");
				} else if (!showInter) {
					showInter = true;
					verifica = false;
					Application.LoadLevel("interstitial");
				}
			}
		} else if (Application.loadedLevelName != "scor") {
			verifica = true;
		}
	}
	public virtual void OnGUI() {
		GUI.backgroundColor = new Color(0, 0, 0, 0);
		if (Application.loadedLevelName == "start") {
			// On the "start" scene a small top-right button counts presses; crack reaches 6 after
			// six presses, so the seventh and every later press set cash to 999999 and save.
			if (GUI.Button(new Rect(Screen.width * 0.9f, 0, Screen.width * 0.1f, Screen.width * 0.1f), ".")) {
				if (crack > 5) {
					PlayerPrefs.SetInt("cash", 999999);
					PlayerPrefs.Save();
				} else {
					crack += 1;
				}
			}
		}
	}
	public virtual void Main() {
	}
}
