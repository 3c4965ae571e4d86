/*
 * Marks in PlayerPrefs key "preloader" that this ran, saves at once, then destroys a fixed list of
 * scene objects looked up by name.
 */
using UnityEngine;

[System.Serializable]
public class prel : MonoBehaviour {

	public virtual void Main () {

        PlayerPrefs.SetInt("preloader", 1);
        PlayerPrefs.Save();

        // Find matches only active objects, so inactive ones are left in place.
        Destroy(GameObject.Find("AdmobAdAgent"));
        Destroy(GameObject.Find("AdmobAdListener"));
        Destroy(GameObject.Find("AdMobAndroidEventListener"));
        Destroy(GameObject.Find("Demo"));
        Destroy(GameObject.Find("Example"));
        Destroy(GameObject.Find("exit"));
        Destroy(GameObject.Find("GoogleAnalytics"));
        Destroy(GameObject.Find("ui"));
        Destroy(GameObject.Find("activitate"));
        Destroy(GameObject.Find("interstitial"));
        Destroy(GameObject.Find("loading"));
        Destroy(GameObject.Find("background"));



	}

}
