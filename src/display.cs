/*
 * Drives the menu flow across scenes and survives every load. In "start", it draws the title with
 * Play, which loads "garage", and More Games. In "tranzitie", it draws option buttons for the
 * control scheme, the time limit, GpsMode and the hand side, and saves each choice to PlayerPrefs.
 * A check mark beside each button shows the current choice. Start shows a full-screen loading
 * overlay and loads "game". Update sizes this object's own background texture and the overlay for
 * the current scene. Main must read the saved options and find the "loading" object before Update
 * first runs.
 */
using UnityEngine;
using System;

[System.Serializable]

public class display : MonoBehaviour
{
	public bool background;

	public Texture2D titlu;

	public Texture2D start;

	/// <summary>
	/// Holds 59, 119 or 179, the only values the buttons below ever store.
	/// </summary>
	public float timp;

	public Texture2D onemin;

	public Texture2D twomin;

	public Texture2D threemin;

	public Texture2D button;

	public Texture2D slide;

	public Texture2D check;

	public Texture2D GpsImageTwo;

	public Texture2D GpsImageThree;

	public Texture2D accelerometer;

	public Texture2D left;

	public Texture2D right;

	public Texture2D remAds;

	public GameObject guiblack;

	/// <summary>
	/// Holds "buttons", "slide" or "accelerometer".
	/// </summary>
	public string control;

	public Font font1;

	/// <summary>
	/// Set by the Start button. While it is true, OnGUI draws nothing and Update keeps the overlay
	/// full screen.
	/// </summary>
	public bool loading;

	public string GpsMode;

	public string hand;

	public GameObject loadingif;

	public void Start()
	{
		guiblack=GameObject.Find("guiblack");
	}

	public void Update () {
		// The background fills the screen in the two menu scenes and shrinks to zero size
		// elsewhere. The Rect is read back before each field is changed.
		if(background==true)
		{
			if((Application.loadedLevelName=="start")||(Application.loadedLevelName=="tranzitie"))
			{
				Rect inset=GetComponent<GUITexture>().pixelInset;
				inset.width=Screen.width;
				GetComponent<GUITexture>().pixelInset=inset;
				inset=GetComponent<GUITexture>().pixelInset;
				inset.height=Screen.height;
				GetComponent<GUITexture>().pixelInset=inset;
			}
			else
			{
				Rect inset=GetComponent<GUITexture>().pixelInset;
				inset.width=0;
				GetComponent<GUITexture>().pixelInset=inset;
				inset=GetComponent<GUITexture>().pixelInset;
				inset.height=0;
				GetComponent<GUITexture>().pixelInset=inset;
			}
		}
		
		if(loading==true)
		{
			print("e aici");
			Rect inset=loadingif.GetComponent<GUITexture>().pixelInset;
			inset.width=Screen.width;
			loadingif.GetComponent<GUITexture>().pixelInset=inset;
			inset=loadingif.GetComponent<GUITexture>().pixelInset;
			inset.height=Screen.height;
			loadingif.GetComponent<GUITexture>().pixelInset=inset;
		}
		
		// This block runs after the loading block, so outside "tranzitie" it wins. Once "game" has
		// loaded, the overlay shrinks to zero and loading is cleared on the next frame.
		if(Application.loadedLevelName!="tranzitie")
		{
				Rect inset=loadingif.GetComponent<GUITexture>().pixelInset;
				inset.width=0;
				loadingif.GetComponent<GUITexture>().pixelInset=inset;
				inset=loadingif.GetComponent<GUITexture>().pixelInset;
				inset.height=0;
				loadingif.GetComponent<GUITexture>().pixelInset=inset;
				loading=false;
		}
	}

	public void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}

	public void OnGUI()
	{
		// The doubled timeScale test is the same as timeScale != 0 && !loading. No menu is drawn
		// while paused or loading.
		if((Time.timeScale!=0 && loading==false) && Time.timeScale!=0)
		{
			// These are shared defaults. The "start" branch enlarges the font for the title.
			GUI.skin.box.fontSize=(int)(Screen.width*0.035f);
			GUI.skin.box.fontStyle=FontStyle.Normal;
			GUI.skin.box.font=font1;
			GUI.skin.box.alignment=TextAnchor.LowerLeft;
			GUI.color=Color.black;
			GUI.backgroundColor=new Color(0, 0, 0, 0);
			if(Application.loadedLevelName=="start")
			{
				GUI.skin.box.fontSize=(int)(Screen.width*0.16f);
				GUI.color=Color.yellow;
				GUI.Box(new Rect(Screen.width*0.16f, Screen.height*0.06f, Screen.width*0.7f, Screen.height*0.6f), titlu);
				GUI.color=Color.yellow;
				GUI.skin.button.fontSize=(int)(Screen.width*0.055f);
				if(GUI.Button(new Rect(Screen.width*0.73f, Screen.height*0.55f, Screen.width*0.2f, Screen.height*0.10f), "Play"))
				{
					Application.LoadLevel("garage");
				}				
				if(GUI.Button(new Rect(Screen.width*0.65f, Screen.height*0.7f, Screen.width*0.35f, Screen.height*0.10f), "More Games"))
				{
					Application.OpenURL("market://search?q=pub:EvleLix");
				}
			}
			else if(Application.loadedLevelName=="tranzitie")
			{
				GUI.color=Color.yellow;
				GUI.Box(new Rect(Screen.width*0.77f, Screen.height*0, Screen.width*0.3f, Screen.height*0.2f), titlu);
				
				GUI.color=Color.white;			
			
				// Each check mark sits near the right edge of its button column, which starts at
				// 0, 0.27 and 0.55 of the width. Its height uses Screen.width so the mark stays
				// square.
				if(control=="buttons")
					GUI.Box(new Rect(Screen.width*0.20f, Screen.height*0.16f, Screen.width*0.05f, Screen.width*0.05f), check);
				else if (control=="slide")
					GUI.Box(new Rect(Screen.width*0.48f, Screen.height*0.16f, Screen.width*0.05f, Screen.width*0.05f), check);
				else if (control=="accelerometer")
					GUI.Box(new Rect(Screen.width*0.78f, Screen.height*0.16f, Screen.width*0.05f, Screen.width*0.05f), check);
			
				// Main and the one button both set "treid", so this check always shows.
				if(GpsMode=="treid")
					GUI.Box(new Rect(Screen.width*0.48f, Screen.height*0.35f, Screen.width*0.05f, Screen.width*0.05f), check);
			
				if(GUI.Button(new Rect(Screen.width*0, Screen.height*0.13f, Screen.width*0.25f, Screen.height*0.15f), button))
				{
					control="buttons";
					PlayerPrefs.SetString("control", control);
					PlayerPrefs.Save();
				}
				if(GUI.Button(new Rect(Screen.width*0.27f, Screen.height*0.32f, Screen.width*0.25f, Screen.height*0.15f), GpsImageThree))
				{
					GpsMode="treid";
					PlayerPrefs.SetString("gpsul", GpsMode);
					PlayerPrefs.Save();
				}
			
			
				// Exact float comparison works because timp only ever gets the literals 59, 119 or
				// 179. Any other stored value shows no mark.
				if(timp==59)
					GUI.Box(new Rect(Screen.width*0.20f, Screen.height*0.53f, Screen.width*0.05f, Screen.width*0.05f), check);
				else if (timp==119)
					GUI.Box(new Rect(Screen.width*0.48f, Screen.height*0.53f, Screen.width*0.05f, Screen.width*0.05f), check);
				else if (timp==179)
					GUI.Box(new Rect(Screen.width*0.78f, Screen.height*0.53f, Screen.width*0.05f, Screen.width*0.05f), check);
			
				if(hand=="left")
					GUI.Box(new Rect(Screen.width*0.65f, Screen.height*0.35f, Screen.width*0.05f, Screen.width*0.05f), check);
				else if (hand=="right")
					GUI.Box(new Rect(Screen.width*0.82f, Screen.height*0.35f, Screen.width*0.05f, Screen.width*0.05f), check);			
			
				if(GUI.Button(new Rect(Screen.width*0.27f, Screen.height*0.13f, Screen.width*0.25f, Screen.height*0.15f), slide))
				{
					control="slide";
					PlayerPrefs.SetString("control", control);
					PlayerPrefs.Save();
				}
				if(GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.13f, Screen.width*0.25f, Screen.height*0.15f), accelerometer))
				{
					control="accelerometer";
					PlayerPrefs.SetString("control", control);
					PlayerPrefs.Save();
				}
			
			
				// "timp" is the same pref that activitate divides by when it scores a game.
				if(GUI.Button(new Rect(Screen.width*0, Screen.height*0.5f, Screen.width*0.25f, Screen.height*0.15f), onemin))
				{
					timp=59;
					PlayerPrefs.SetFloat("timp", timp);
					PlayerPrefs.Save();
				}
				if(GUI.Button(new Rect(Screen.width*0.27f, Screen.height*0.5f, Screen.width*0.25f, Screen.height*0.15f), twomin))
				{
					timp=119;
					PlayerPrefs.SetFloat("timp", timp);
					PlayerPrefs.Save();
				}
				if(GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.5f, Screen.width*0.25f, Screen.height*0.15f), threemin))
				{
					timp=179;
					PlayerPrefs.SetFloat("timp", timp);
					PlayerPrefs.Save();
				}
				if(GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.34f, Screen.width*0.15f, Screen.height*0.15f), left))
				{
					hand="left";
					PlayerPrefs.SetString("hand", hand);
					PlayerPrefs.Save();
					print("left");
				}
				if(GUI.Button(new Rect(Screen.width*0.72f, Screen.height*0.34f, Screen.width*0.15f, Screen.height*0.15f), right))
				{
					hand="right";
					PlayerPrefs.SetString("hand", hand);
					PlayerPrefs.Save();
					print("right");
				}
		
				// The overlay is stretched and moved to the origin before LoadLevel, so it covers
				// the screen while "game" loads.
				if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.62f, Screen.width*0.35f, Screen.height*0.25f), start))
				{
					loading=true;
					Rect inset=loadingif.GetComponent<GUITexture>().pixelInset;
					inset.width=Screen.width;
					loadingif.GetComponent<GUITexture>().pixelInset=inset;
					inset=loadingif.GetComponent<GUITexture>().pixelInset;
					inset.height=Screen.height;
					loadingif.GetComponent<GUITexture>().pixelInset=inset;
					inset=loadingif.GetComponent<GUITexture>().pixelInset;
					inset.x=0;
					loadingif.GetComponent<GUITexture>().pixelInset=inset;
					inset=loadingif.GetComponent<GUITexture>().pixelInset;
					inset.y=0;
					loadingif.GetComponent<GUITexture>().pixelInset=inset;
					Application.LoadLevel("game");
				}
				
			}
		
		}
	}

	public void Main()
	{
		// Each option is read from PlayerPrefs, or else seeded with a default and saved.
		if(PlayerPrefs.HasKey("timp"))
			timp=PlayerPrefs.GetFloat("timp");
		else
		{
			timp=119;
			PlayerPrefs.SetFloat("timp", timp);
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.HasKey("control"))
			control=PlayerPrefs.GetString("control");
		else{
			control="accelerometer";
			PlayerPrefs.SetString("control", control);
			PlayerPrefs.Save();
		}
		
		// Both branches set "treid"; the stored "gpsul" value is not read.
		if(PlayerPrefs.HasKey("gpsul"))
			GpsMode="treid";
		else
		{
			GpsMode="treid";
			PlayerPrefs.SetString("gpsul", GpsMode);
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.HasKey("hand"))
			hand=PlayerPrefs.GetString("hand");
		else
		{
			hand="right";
			PlayerPrefs.SetString("hand", hand);
			PlayerPrefs.Save();
		}
		
		// Update and the Start button dereference loadingif, so this lookup must find the object
		// "loading".
		loadingif=GameObject.Find("loading");
	}

}
