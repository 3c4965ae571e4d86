/*
 * Runs a garage screen where the player cycles through six car objects, the camera glides toward
 * the selected one, and a buy button spends saved cash to record that car as the player's car.
 * OnGUI changes ccar and raises swcar; the next Update maps ccar to currentcar and clears swcar,
 * then every frame turns the camera toward currentcar and eases its x and z toward a point 40
 * units short of it on both axes. The chosen car and the cash live in PlayerPrefs under "car" and
 * "cash", which the info panel reads back on every GUI pass.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class garagecam : MonoBehaviour {
	public GameObject ferrari;
	public GameObject bmw;
	public GameObject lambo;
	public GameObject mclaren;
	public GameObject nissan;
	public GameObject chevy;
	/// <summary>
	/// 1-based index into the six car fields in declaration order; the next and previous buttons
	/// keep it within 1..6 by wrapping.
	/// </summary>
	public int ccar = 1;
	public bool isSet = true;
	/// <summary>
	/// Raised whenever ccar changes so Update reassigns currentcar once, not on every frame.
	/// </summary>
	public bool swcar = true;
	public Texture2D buy;
	public Texture2D nextCar;
	public Texture2D prevCar;
	public Texture2D done;
	public Font fontul;
	public Texture2D txtbck;
	/// <summary>
	/// Update dereferences this every frame; with swcar starting true and ccar at 1, the first
	/// Update sets it to the first car before it is used.
	/// </summary>
	public GameObject currentcar;
	public string adbanner;
	public string adinterstitial;
	public GameObject guiblack;
	
	public virtual void Start () {
		guiblack = GameObject.Find("guiblack");
	}
	
	public virtual void Update () {
		if (swcar) {
			// A ccar outside 1..6 matches no branch, leaving both currentcar and swcar unchanged.
			if (ccar == 1) {
				currentcar = ferrari;
				swcar = false;
			} else if (ccar == 2) {
				currentcar = bmw;
				swcar = false;
			} else if (ccar == 3) {
				currentcar = lambo;
				swcar = false;
			} else if (ccar == 4) {
				currentcar = mclaren;
				swcar = false;
			} else if (ccar == 5) {
				currentcar = nissan;
				swcar = false;
			} else if (ccar == 6) {
				currentcar = chevy;
				swcar = false;
			}
		}
			
		GetComponent<Camera>().transform.LookAt(currentcar.transform.position);
		Vector3 positionx = GetComponent<Camera>().transform.position;
		// A factor of deltaTime*3 closes about 5% of the remaining gap per frame at 60 fps
		// (0.0167*3 ≈ 0.05), giving an ease-out approach; Lerp clamps the factor at 1, so a very
		// long frame snaps straight to the target. The y position is never changed here.
		positionx.x = Mathf.Lerp(GetComponent<Camera>().transform.position.x, currentcar.transform.position.x - 40, Time.deltaTime * 3);
		GetComponent<Camera>().transform.position = positionx;
		Vector3 positionz = GetComponent<Camera>().transform.position;
		positionz.z = Mathf.Lerp(GetComponent<Camera>().transform.position.z, currentcar.transform.position.z - 40, Time.deltaTime * 3);
		GetComponent<Camera>().transform.position = positionz;
	}
		
	public virtual void OnGUI() {
		// Hides the whole garage UI while timeScale is 0, which the sliding panels in sageata and
		// sageataInterstital use to pause the game.
		if (Time.timeScale != 0) {
			GUI.backgroundColor = new Color(0, 0, 0, 0);
			GUI.skin.box.fontSize = (int)(Screen.width * 0.05f);
			GUI.skin.box.fontStyle = FontStyle.Normal;
			GUI.skin.box.font = fontul;
			GUI.skin.box.alignment = TextAnchor.MiddleCenter;
			// Both boxes draw txtbck as backdrops; the right one then receives the car and cash
			// text and the left one the price box drawn further down.
			GUI.Box(new Rect(Screen.width * 0.7f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), txtbck);
			GUI.Box(new Rect(Screen.width * 0.01f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), txtbck);
			GUI.color = Color.black;
			// GetString gives an empty string and GetInt gives 0 for a missing key, so a new
			// player sees no car name and zero cash.
			GUI.Box(new Rect(Screen.width * 0.7f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), "Car: " + PlayerPrefs.GetString("car") + "\n Cash: " + PlayerPrefs.GetInt("cash"));
		
			GUI.color = Color.white;
			GUI.backgroundColor = new Color(0, 0, 0, 0);
		
			if (GUI.Button(new Rect(Screen.width * 0.265f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.15f), buy)) {
				// The selected car is identified by comparing currentcar with each field; the
				// purchase is applied only when cash covers the price, and otherwise the click has
				// no effect.
				if (currentcar == ferrari) {
					if (PlayerPrefs.GetInt("cash") >= 30000) {
						PlayerPrefs.SetString("car", "Fiorria");
						PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 30000);
						// Save writes the changed prefs to disk so the purchase persists even
						// without a normal shutdown.
						PlayerPrefs.Save();
					}
				} else if (currentcar == bmw) {
					if (PlayerPrefs.GetInt("cash") >= 5000) {
						PlayerPrefs.SetString("car", "Bewner");
						PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 5000);
						PlayerPrefs.Save();
					}
				} else if (currentcar == lambo) {
					if (PlayerPrefs.GetInt("cash") >= 25000) {
						PlayerPrefs.SetString("car", "Lorgwinn");
						PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 25000);
						PlayerPrefs.Save();
					}
				} else if (currentcar == mclaren) {
					if (PlayerPrefs.GetInt("cash") >= 20000) {
						PlayerPrefs.SetString("car", "DeKram");
						PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 20000);
						PlayerPrefs.Save();
					}
				} else if (currentcar == nissan) {
					if (PlayerPrefs.GetInt("cash") >= 10000) {
						PlayerPrefs.SetString("car", "Nexion");
						PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 10000);
						PlayerPrefs.Save();
					}
				} else if (currentcar == chevy) {
					if (PlayerPrefs.GetInt("cash") >= 15000) {
						PlayerPrefs.SetString("car", "Sewrool");
						PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 15000);
						PlayerPrefs.Save();
					}
				}
			}
		
			if (GUI.Button(new Rect(Screen.width * 0.75f, Screen.height * 0.6f, Screen.width * 0.165f, Screen.height * 0.15f), nextCar)) {
				// Wraps 6 back to 1, so Next on the last car shows the first.
				if (ccar < 6)
					ccar += 1;
				else
					ccar = 1;
				swcar = true;
			}
		
			if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.6f, Screen.width * 0.165f, Screen.height * 0.15f), prevCar)) {
				// Wraps 1 up to 6, mirroring the Next button.
				if (ccar > 1)
					ccar -= 1;
				else
					ccar = 6;
				swcar = true;
			}
		
			if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.15f), done)) {
				// In this script "car" is written only by a purchase, so leaving the garage
				// requires at least one purchase, here or from an earlier session.
				if (PlayerPrefs.HasKey("car"))
					Application.LoadLevel("tranzitie");
			}
		
			GUI.color = Color.black;
			// These prices must match the amounts checked by the buy button above; change both
			// together.
			if (currentcar == ferrari)
				GUI.Box(new Rect(Screen.width * 0, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), "Fiorria\n Price: $30000");
			else if (currentcar == bmw)
				GUI.Box(new Rect(Screen.width * 0, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), "Bewner\n Price: $5000");
			else if (currentcar == lambo)
				GUI.Box(new Rect(Screen.width * 0, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), "Lorgwinn\n Price: $25000");
			else if (currentcar == mclaren)
				GUI.Box(new Rect(Screen.width * 0, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), "DeKram\n Price: $20000");
			else if (currentcar == nissan)
				GUI.Box(new Rect(Screen.width * 0, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), "Nexion\n Price: $10000");
			else if (currentcar == chevy)
				GUI.Box(new Rect(Screen.width * 0, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.25f), "Sewrool\n Price: $15000");
			
			GUI.color = Color.white;
		}
	}
		
	/// <summary>
	/// If called, selects the first car and lifts this object to height 18 while keeping its x and
	/// z.
	/// </summary>
	public virtual void Main() {
		currentcar = ferrari;
		Vector3 position = gameObject.transform.position;
		position.y = 18;
		gameObject.transform.position = position;
	}
}
