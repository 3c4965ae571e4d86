/*
 * Draws an image at the top centre of the screen, rotated by the negative of the rot value read
 * each frame from the Capsule on the object named "Bewner", only while gpsul equals "doid".
 */
using System;
using UnityEngine;

[Serializable]
public class gps : MonoBehaviour {
	public string n;
	public float rot;
	public Texture2D img;
	private float rotAngle;
	private Vector2 pivotPoint;
	public string gpsul;
	
	public virtual void Update () {
		rot = GameObject.Find("Bewner").GetComponent<Capsule>().rot;
		rotAngle = -rot;
	}
	
	public virtual void OnGUI() {
		if (gpsul == "doid") {
			GUI.backgroundColor = new Color(0, 0, 0, 0);
			// The pivot sits at the centre of the square button: x at mid-screen and y at half the
			// button side (0.045 of the width).
			pivotPoint = new Vector2(Screen.width * 0.5f, -Screen.height * 0 + Screen.width * 0.045f);
			GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
			GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.045f, Screen.height * 0, Screen.width * 0.09f, Screen.width * 0.09f), img);
		}
	}
		
	public virtual void Main() {
		n = PlayerPrefs.GetString("gps");
		gpsul = "treid";
	}
}
