// The engine's part of loading levels: one builder for each level that the scripts look up and load
// by name, making its objects with their components and the values set in the inspector. Textures,
// sprites and fonts from the inspector are blank placeholders named after their field.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>A UI button: press calls what the level wires to it.</summary>
public class UIButton : Component
{
	public Action onClick;
}

public static class Levels
{
	public static void Register()
	{
		Engine.levels["terms"] = Terms;
		Engine.levels["start"] = Start;
		Engine.levels["garage"] = Garage;
		Engine.levels["tranzitie"] = () => MainCamera();
		Engine.levels["game"] = Game;
		Engine.levels["scor"] = Scor;
		Engine.levels["interstitial"] = Interstitial;
	}

	static void Terms()
	{
		MainCamera();
		GameObject canvas = Make("Canvas");
		canvas.AddComponent<Image>();
		controlTerms terms = Add<controlTerms>(canvas);
		Button(Make("noThanksButton"), terms.OnDisagree).AddComponent<RectTransform>();
		Button(Make("iAgreeButton"), terms.OnAgree).AddComponent<RectTransform>();
		Button(Make("privacyButton"), terms.OnLink);
		Add<prel>(Make("preloader"));
	}

	static void Start()
	{
		MainCamera();
		GameObject background = Make("background");
		background.AddComponent<GUITexture>();
		Add<display>(background).background = true;
		Make("loading", true).AddComponent<GUITexture>();
		Make("guiblack", true).AddComponent<GUITexture>();
		Add<activitate>(Make("activitate"));
		Add<interstitial>(Make("interstitial"));
		GameObject musicObject = Make("music");
		musicObject.AddComponent<AudioSource>();
		Add<music>(musicObject);
		ExitScript exit = Add<ExitScript>(Make("ExitCanvas"));
		Make("ExitPanel", true).AddComponent<Image>().enabled = false;
		Button(Make("ContinueExit", true), exit.OnContinue).AddComponent<Image>().enabled = false;
		Button(Make("MoreGamesExit", true), exit.OnMoreGames).AddComponent<Image>().enabled = false;
		Button(Make("QuitExit", true), exit.OnQuit).AddComponent<Image>().enabled = false;
		Button(Make("newGameExit", true), exit.OnImageExit).AddComponent<Image>().enabled = false;
		sageata promo = Add<sageata>(Make("SageataCanvas"));
		Make("SageataBackground", true);
		Button(Make("SageataImage", true), promo.OnImage).AddComponent<Image>();
		Button(Make("SageataLeft", true), promo.OnSageataLeft);
		Button(Make("SageataRight", true), promo.OnSageataRight);
		Add<sageataInterstital>(Make("sageataInterstital")).link = "http://ads.example/ads.php?market_id=com.sampleapps.threedtaxi";
		Make("imagine", true).AddComponent<GUITexture>();
		GameObject moreGames = Make("MoreGamesButton");
		Button(moreGames, Add<Butoane>(moreGames).OnMoreGames);
	}

	static void Garage()
	{
		garagecam cam = Add<garagecam>(MainCamera());
		GameObject[] cars = Cars();
		for (int i = 0; i < cars.Length; i++)
			cars[i].transform.position = new Vector3(100 * i, 0, 0);
		cam.ferrari = cars[0]; cam.bmw = cars[1]; cam.lambo = cars[2]; cam.mclaren = cars[3]; cam.nissan = cars[4]; cam.chevy = cars[5];
	}

	static void Game()
	{
		CameraBehaviour cam = Add<CameraBehaviour>(MainCamera());
		GameObject[] cars = Cars();
		Vector3 start = new Vector3(800, 68.08f, 900);
		foreach (GameObject car in cars)
		{
			car.transform.position = start;
			car.AddComponent<AudioSource>();
		}
		// Each model drives along its own axis (Capsule): these turns make all six drive level
		// toward -z, Fiorria along its own -y and steering about its own z.
		cars[0].transform.eulerAngles = new Vector3(90, 0, 0);
		cars[2].transform.eulerAngles = new Vector3(0, 180, 0);
		cam.ferrari = cars[0]; cam.bmw = cars[1]; cam.lambo = cars[2]; cam.mclaren = cars[3]; cam.nissan = cars[4]; cam.chevy = cars[5];
		Add<Capsule>(cars[1]);
		GameObject indicator = Make("indicator");
		indicator.AddComponent<Renderer>();
		Add<indicatore>(indicator);
		indicator.transform.position = new Vector3(start.x, 68.13f, start.z - 40);
		foreach (string name in new[] { "Patrick", "arrow2", "arrowc2", "patrickDefault" })
			Make(name).AddComponent<Renderer>();
		Make("polRosu").AddComponent<Light>();
		Make("polAlbastru").AddComponent<Light>();
		foreach (string name in new[] { "volan", "steeringBar", "DNR", "acceleratie", "sageatasus", "sageatajos" })
			Make(name).AddComponent<GUITexture>();
		// The wheel's inspector inset: x at its right-hand rest (Capsule moves it each frame), and
		// 0.16·width square, as Capsule centres it on the finger by 0.08·width.
		GameObject.Find("volan").GetComponent<GUITexture>().pixelInset = new Rect(Screen.width*0.31f, 0, Screen.width*0.16f, Screen.width*0.16f);
		Add<Detector>(Make("myTaxi"));
		Add<traffic>(Make("traffic1")).masina1 = true;
		Add<traffic>(Make("traffic2")).masina2 = true;
		Add<traffic>(Make("traffic3")).masina3 = true;
		Add<traffic>(Make("traffic4")).masina4 = true;
		Add<gps>(Make("gps"));
	}

	static void Scor()
	{
		Add<scoreScript>(MainCamera());
		Make("bkd").AddComponent<GUITexture>();
		Make("timeup").AddComponent<GUIText>();
		GameObject share = Make("share");
		share.AddComponent<GUITexture>();
		Add<ShareDialog>(share);
	}

	static void Interstitial()
	{
		MainCamera();
		GameObject ad = Make("ad");
		ad.AddComponent<GUITexture>();
		Add<pozitie>(ad);
		GameObject close = Make("close");
		close.AddComponent<GUITexture>();
		Add<closse>(close);
	}

	static GameObject MainCamera()
	{
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	/// <summary>Fiorria, Bewner, Lorgwinn, DeKram, Nexion, Sewrool: the order of the scripts' six car fields.</summary>
	static GameObject[] Cars() => Array.ConvertAll(new[] { "Fiorria", "Bewner", "Lorgwinn", "DeKram", "Nexion", "Sewrool" }, name => Make(name));

	/// <summary>A kept object also has the project's dontdestroy.</summary>
	static GameObject Make(string name, bool kept = false)
	{
		GameObject go = new GameObject(name);
		if (kept)
			Add<dontdestroy>(go);
		return go;
	}

	static GameObject Button(GameObject go, Action onClick)
	{
		go.AddComponent<UIButton>().onClick = onClick;
		return go;
	}

	/// <summary>Adds the script with a placeholder in each of its texture, sprite and font fields.</summary>
	static T Add<T>(GameObject go) where T : MonoBehaviour, new()
	{
		T script = go.AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
		{
			UnityEngine.Object placeholder = null;
			if (typeof(Texture).IsAssignableFrom(field.FieldType))
				placeholder = new Texture2D(1, 1);
			else if (field.FieldType == typeof(Sprite))
				placeholder = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0, 0));
			else if (field.FieldType == typeof(Font))
				placeholder = new Font();
			if (placeholder != null)
			{
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
		}
		return script;
	}
}
