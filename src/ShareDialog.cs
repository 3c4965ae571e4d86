/*
 * Stretches its GUITexture to fill the screen and draws a centred, transparent-backed blue text
 * box asking whether to share the result.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ShareDialog : MonoBehaviour
{
	public Font font1;

	public void Start()
	{
		// Rect is a value type, so the inset is read, changed and written back. Each dimension
		// gets its own read and write.
		Rect inset=GetComponent<GUITexture>().pixelInset;
		inset.width=Screen.width;
		GetComponent<GUITexture>().pixelInset=inset;
		inset=GetComponent<GUITexture>().pixelInset;
		inset.height=Screen.height;
		GetComponent<GUITexture>().pixelInset=inset;
	}

	public void OnGUI()
	{
		GUI.backgroundColor=new Color(0, 0, 0, 0);
		// The font size scales with screen width: 1280 pixels wide gives (int)(1280*0.065) = 83.
		GUI.skin.box.fontSize=(int)(Screen.width*0.065f);
		GUI.skin.box.fontStyle=FontStyle.Normal;
		GUI.skin.box.font=font1;
		GUI.skin.box.alignment=TextAnchor.MiddleCenter;
		GUI.color=Color.blue;
		GUI.Box(new Rect(Screen.width*0.1f, Screen.height*0.3f, Screen.width*0.8f, Screen.height*0.3f), "Would you like to share \n the result with your friends?");
	}

	public void Main()
	{
		
	}
}
