/*
 * A persistent controller that fetches ad data, computes and saves the game score, and draws the
 * results box. In Start, it downloads text from website, splits it on '|' into an image link, an
 * ad link and a show link, and then downloads the image into imagine. While the "game" scene is
 * loaded, Update reads progress from the "Bewner" object's Capsule component and writes score to
 * PlayerPrefs. OnGUI shows totals only in the "scor" scene. Main seeds the default prefs and sets
 * website, which Start needs before it runs.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using System;

[System.Serializable]

public class activitate : MonoBehaviour
{
	public int missions;

	public int cash;

	public int score;

	public Font font1;

	public Texture2D exit;

	public bool sure;

	public Texture2D yes;

	public Texture2D NoButton;

	public float timp;

	public string website;

	public string myText;

	public int start;

	public int end;

	public string imageLink;

	public string adLink;

	public string showLink;

	public Texture2D imagine;

	public Texture2D backg;

	public float BoxWidth;

	public float BoxHeight;

	public float coeff;

	public Texture2D remAds;

	public bool atas;

	public GameObject myTaxi;

	public GameObject guiblack;

	public activitate()
	{
		atas=true;
	}

	public void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public IEnumerator Start()
	{
		guiblack=GameObject.Find("guiblack");
		DontDestroyOnLoad(this);
		// The scale factor is relative to a 160-pixel width, so a screen 800 pixels wide gives 5.
		coeff=Screen.width/160f;
		WWW guiwww=new WWW(website);
		yield return guiwww;
		myText=guiwww.text;
		start=0;
		// The reply must contain two '|' separators. Substring(0, end) takes end characters, so
		// "a|b|c" gives imageLink "a", then adLink "b", and leaves showLink "c".
		end=myText.IndexOf("|");
		imageLink=myText.Substring(start, end);
		myText=myText.Substring(end+1);
		WWW guiwwwimag=new WWW(imageLink);
		yield return guiwwwimag;
		start=0;
		end=myText.IndexOf("|");
		adLink=myText.Substring(start, end);
		myText=myText.Substring(end+1);
		showLink=myText;
		imagine=guiwwwimag.texture;
	}

	public void Update () {
		
		if(Application.loadedLevelName=="game")
		{
			// Both values are read again each frame from the Capsule component on "Bewner".
			missions=GameObject.Find("Bewner").GetComponent<Capsule>().complete;
			cash=GameObject.Find("Bewner").GetComponent<Capsule>().cash;
			timp=PlayerPrefs.GetFloat("timp");
			// cash*10 is integer maths, and the +0.1 keeps the divisor non-zero when missions is
			// 0. For example, cash 5000, missions 2 and timp 119 give 50000/249.9 = 200.08, which
			// rounds up to 201, so score = 2010.
			score=((int)(Mathf.Ceil(cash*10/((missions+0.1f)*timp)))*10);
			PlayerPrefs.SetInt("score", score);
			PlayerPrefs.Save();
		}
		
		if(Application.loadedLevelName!="game")
		{
			atas=true;
		}
		
		if(Application.loadedLevelName!="interstitial")
		{
			// Within this class, sure is only ever set to true.
			if (Input.GetKeyDown(KeyCode.Escape))
				sure=true;		
		}
	}

	public void OnGUI()
	{
		// missions keeps its last value from the "game" scene because this object survives loads.
		// The earnings and total come from the "scorul" and "cash" prefs, not from the score or
		// cash fields.
		if(Time.timeScale!=0 && Application.loadedLevelName=="scor")
		{
			GUI.depth=(-3);
			GUI.backgroundColor=new Color(0, 0, 0, 0);
			GUI.skin.box.fontSize=(int)(Screen.width*0.05f);
			GUI.skin.box.fontStyle=FontStyle.Normal;
			GUI.skin.box.font=font1;
			GUI.skin.box.alignment=TextAnchor.MiddleCenter;
			GUI.skin.button.alignment=TextAnchor.MiddleCenter;
			GUI.color=Color.black;
			GUI.Box(new Rect(Screen.width*0.22f, Screen.height*0.40f, Screen.width*0.6f, Screen.height*0.35f), "Missions Completed: " + missions + " \n Earnings: $" + PlayerPrefs.GetFloat("scorul") + " \n Total: $" + PlayerPrefs.GetInt("cash"));
		}
	}

	public void Main()
	{
		website="http://ads.example/ads.php?platform=unity&market_id=com.cysavik.threedtaxi";
		print(website);
		// Defaults are written only when a key is missing, so existing saves keep their values.
		if(!PlayerPrefs.HasKey("cash"))
		{
			PlayerPrefs.SetInt("cash", 10000);
			PlayerPrefs.Save();
		}
		if(!PlayerPrefs.HasKey("car"))
		{
			PlayerPrefs.SetString("car", "Bewner");
			PlayerPrefs.Save();
		}
	}
}
