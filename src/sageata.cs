/*
 * Downloads an ad reply and then its image, puts that image on two UI Images and the store link on
 * the exit screen's ExitScript. Update slides the "SageataBackground" object toward pozitiaToGo,
 * which the two arrow handlers move on or off screen while pausing or resuming the game.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[Serializable]
public class sageata : MonoBehaviour {
	private string appId;
	private string link;
	private WWW www;
	private string result;
	private string linkImagine;
	private string linkMarket;
	private int access;
	private GameObject imagine;
	private float w;
	private float h;
	private Sprite spriteImage;
	public Sprite p;
	public Sprite sageataI;
	private float pozitiaToGo;
	private GameObject sb;
	public virtual IEnumerator Start () {
		appId = "com.sampleapps.threedtaxi";
		link = "http://ads.example/ads.php?market_id=" + appId;
		print(link);
		pozitiaToGo = Screen.width * 1.5f;
		sb = GameObject.Find("SageataBackground");
		Vector3 x = sb.transform.position;
		x.x = pozitiaToGo;
		sb.transform.position = x;
		imagine = GameObject.Find("SageataImage");
		
		// ----------------partea1
		WWW www = new WWW(link);
		yield return www;
		result = www.text;
		// The reply is read as two pipe-separated links followed by a digit parsed into access; a
		// reply with fewer than two pipes makes IndexOf return -1 and Substring throw, ending the
		// coroutine before the image is fetched.
		linkImagine = result.Substring(0, result.IndexOf("|"));
		result = result.Substring(result.IndexOf("|") + 1);
		linkMarket = result.Substring(0, result.IndexOf("|"));
		result = result.Substring(result.IndexOf("|") + 1);
		access = int.Parse(result.Substring(0, 1));
			
		www = new WWW(linkImagine);
		yield return www;
		w = www.texture.width;
		h = www.texture.height;
		
		// The sprite spans the whole downloaded texture with its pivot at the bottom-left corner.
		spriteImage = Sprite.Create(www.texture, new Rect(0, 0, w, h), new Vector2(0, 0));
	
		((Image)imagine.GetComponent(typeof(Image))).sprite = spriteImage;
		((Image)GameObject.Find("newGameExit").GetComponent(typeof(Image))).sprite = spriteImage;
		((ExitScript)GameObject.Find("ExitCanvas").GetComponent(typeof(ExitScript))).link = linkMarket;
	}
	public virtual void Update() {
		Vector3 p = sb.transform.position;
		// A fixed factor of 0.6 closes 60% of the gap each frame regardless of frame rate: sliding
		// from 1.5w to 0.5w leaves offsets of 1.0w, 0.4w, 0.16w and so on.
		p.x = Mathf.Lerp(sb.transform.position.x, pozitiaToGo, 0.6f);
		sb.transform.position = p;
	}
	public virtual void OnSageataLeft() {
		pozitiaToGo = Screen.width * 0.5f;
		// A timeScale of 0 also hides the garage and score GUIs, which both check it.
		Time.timeScale = 0;
	}
	public virtual void OnSageataRight() {
		pozitiaToGo = Screen.width * 1.5f;
		Time.timeScale = 1;
	}
	public virtual void OnImage() {
		Application.OpenURL(linkMarket);
	}
	public virtual void Main() {
		// Passing the component keeps its whole GameObject across scene loads.
		DontDestroyOnLoad(this);
	}
}
