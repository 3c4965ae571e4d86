/*
 * Shows a terms screen: Start fits the background sprite and the two button anchors to the screen
 * orientation, and OnLink, OnAgree and OnDisagree open the policy page, record agreement or quit.
 * Agreement is kept in PlayerPrefs key "terms"; OnAgree sets it to 1, and Start then sends later
 * launches straight to the "start" scene.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class controlTerms : MonoBehaviour {

	public Sprite landscape;
	public Sprite portrait;

	public virtual void Start()
	{
	     // A square screen is not wider than tall, so it takes the portrait layout.
	     if (Screen.width > Screen.height)
	     {
	     GameObject.Find("Canvas").GetComponent<Image>().sprite = landscape;

	     GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.1496166f, 0.09915067f);
		 GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.3501465f, 0.238283f);
		 GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.6511153f, 0.09942427f);
		 GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.8483887f, 0.2300085f);

	     }
	     else
	     {
	     GameObject.Find("Canvas").GetComponent<Image>().sprite = portrait;

		 GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.06629657f, 0.1104943f);
		 GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.4636002f, 0.2390695f);
		 GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.5363997f, 0.1084853f);
		 GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.9367169f, 0.2390695f);

	     }

	     if (PlayerPrefs.GetInt("terms", 0) == 1)
  		     Application.LoadLevel("start");
    }

    public virtual void OnLink ()
    {
         Application.OpenURL("http://www.dalvatra.com/privacy-policy.php");
    }

	public virtual void OnAgree ()
    {

        PlayerPrefs.SetInt("terms", 1);
        // Save writes the flag to disk now rather than waiting for the application to quit.
        PlayerPrefs.Save();

        Application.LoadLevel("start");

        
    }

    public virtual void OnDisagree ()
    {

        Application.Quit();

    }



}
