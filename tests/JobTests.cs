/*
 * Drives the game the way ./play does, one fact per job, through the Game helper: each test builds
 * a fresh Game, which points PlayerPrefs at its own temporary file and sends HTTP through the
 * local ad server, then walks the levels with the ToStart, ToGarage, ToSettings and ToGame chain
 * before running player commands. Run returns only what its own commands printed, so an assertion
 * on its result sees nothing from earlier steps. Because Time.deltaTime is timeScale/60, each
 * "frames n" advances n/60 seconds of game time.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, each through the player's levels as ./play runs them.</summary>
public class JobTests
{
	/// <summary>
	/// The ad server's reply should carry this store link, and the promo, exit panel and ad tests
	/// expect it back as the URL they open.
	/// </summary>
	const string StoreLink = "market://details?id=com.example.adstandin";

	/// <summary>
	/// The second Game reuses the first one's prefs file, so whatever the agree press left in that
	/// file decides where the next run begins.
	/// </summary>
	[Fact]
	public void Terms_AgreeSavesAndLoadsStart_TheNextRunGoesStraightThere()
	{
		Game game = new Game();
		Assert.Contains("level start", game.Run("press iAgreeButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("terms"));
		Game next = new Game(prefsFile: game.prefs);
		Assert.Contains("level start", next.Run("frames 1"));
	}

	/// <summary>
	/// The two objects are created before the first frame so that the preloader finds them and has
	/// to remove them.
	/// </summary>
	[Fact]
	public void Preloader_SavesItsFlagAndDestroysLeftovers()
	{
		Game game = new Game();
		new GameObject("AdmobAdAgent");
		new GameObject("GoogleAnalytics");
		game.Run("frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("preloader"));
		Assert.Null(GameObject.Find("AdmobAdAgent"));
		Assert.Null(GameObject.Find("GoogleAnalytics"));
	}

	/// <summary>
	/// None of these keys is set before ToStart, so each value seen here is one the first run wrote
	/// itself.
	/// </summary>
	[Fact]
	public void FirstRun_SavesTheDefaults()
	{
		new Game().ToStart();
		Assert.Equal(10000, PlayerPrefs.GetInt("cash"));
		Assert.Equal("Bewner", PlayerPrefs.GetString("car"));
		Assert.Equal(119f, PlayerPrefs.GetFloat("timp"));
		Assert.Equal("accelerometer", PlayerPrefs.GetString("control"));
		Assert.Equal("treid", PlayerPrefs.GetString("gpsul"));
		Assert.Equal("right", PlayerPrefs.GetString("hand"));
	}

	[Fact]
	public void StartMenu_TitlePlayAndMoreGames()
	{
		Game game = new Game().ToStart();
		string shown = game.Run("show");
		Assert.Contains("box 128 29 560 288 [titlu]", shown);
		Assert.Contains("button 584 264 160 48 Play", shown);
		Assert.Contains("button 520 336 280 48 More Games", shown);
		Assert.Contains("url market://search?q=pub:EvleLix", game.Run("click 600 350"));
		Assert.Contains("url market://search?q=pub:EvleLix", game.Run("press MoreGamesButton"));
		Assert.Contains("level garage", game.Run("click 600 280"));
	}

	/// <summary>
	/// The first car shown is Fiorria; one click at 650 moves on to Bewner, and buying it takes
	/// 5000 of the starting 10000. After 300 frames the camera should sit 40 units behind the car
	/// on both x and z, at height 18.
	/// </summary>
	[Fact]
	public void Garage_BrowseBuyAndDone_CameraEasesTowardTheCar()
	{
		Game game = new Game().ToGarage();
		Assert.Contains("box 0 96 240 120 Fiorria\\n Price: $30000", game.Run("show"));
		game.Run("click 650 300", "frames 1");
		Assert.Contains("box 0 96 240 120 Bewner\\n Price: $5000", game.Run("show"));
		game.Run("click 250 300", "frames 1");
		Assert.Equal(5000, PlayerPrefs.GetInt("cash"));
		Assert.Contains("box 560 96 240 120 Car: Bewner\\n Cash: 5000", game.Run("show"));
		game.Run("frames 300");
		Vector3 cam = Game.Position("Main Camera");
		Vector3 car = Game.Position("Bewner");
		Assert.Equal(car.x - 40, cam.x, 1);
		Assert.Equal(car.z - 40, cam.z, 1);
		Assert.Equal(18f, cam.y);
		Assert.Contains("level tranzitie", game.Run("click 450 300"));
	}

	[Fact]
	public void Settings_SavedAndCheckMarked_StartShowsLoadingAndLoadsGame()
	{
		Game game = new Game().ToSettings();
		game.Run("click 100 100", "click 300 180", "click 100 270", "click 480 190", "frames 1");
		Assert.Equal("buttons", PlayerPrefs.GetString("control"));
		Assert.Equal("treid", PlayerPrefs.GetString("gpsul"));
		Assert.Equal(59f, PlayerPrefs.GetFloat("timp"));
		Assert.Equal("left", PlayerPrefs.GetString("hand"));
		string shown = game.Run("show");
		Assert.Contains("box 160 77 40 40 [check]", shown);
		Assert.Contains("box 384 168 40 40 [check]", shown);
		Assert.Contains("box 160 254 40 40 [check]", shown);
		Assert.Contains("box 520 168 40 40 [check]", shown);
		Assert.Contains("level game", game.Run("click 700 400"));
		Assert.Equal(new Rect(0, 0, 800, 480), Game.Get<GUITexture>("loading").pixelInset);
	}

	/// <summary>
	/// Each frame of a full slider push moves the car 2.088 units along -z, so ten frames give the
	/// 20.88 checked below. The expected pitch grows with that speed: 2.088/9 + 0.1 ≈ 0.332. The
	/// two police lights should share 8 units of intensity between them and swap their values over
	/// four frames.
	/// </summary>
	[Fact]
	public void Driving_SliderDrivesTiltSteers_ArrowLightsAndCameraFollow()
	{
		Game game = new Game().ToGame();
		Vector3 start = Game.Position("Bewner");
		game.Run("touch 1 700 170 Began", "touch 10 700 300 Moved");
		Vector3 moved = Game.Position("Bewner");
		Assert.Equal(start.z - 20.88f, moved.z, 1);
		Assert.Equal(start.x, moved.x, 3);
		Assert.Equal(68.08f, moved.y, 3);
		Assert.Equal(2.088f / 9 + 0.1f, Game.Get<AudioSource>("Bewner").pitch, 3);
		game.Run("tilt 0.3", "touch 10 700 300 Moved", "touch 2 700 141 Moved");
		Transform taxi = GameObject.Find("Bewner").transform;
		Assert.Equal(15, taxi.eulerAngles.y, 1);
		Vector3 arrow = Game.Position("arrow2");
		Assert.Equal(taxi.position + new Vector3(0, 9, 0), arrow);
		Vector3 toMarker = Game.Position("indicator") - arrow;
		// The arrow's yaw should point at the marker: Atan2 of the x and z gaps, turned into
		// degrees, then moved into 0–360 by adding 360 and taking the remainder.
		Assert.Equal((float)(System.Math.Atan2(toMarker.x, toMarker.z) * 180 / System.Math.PI + 360) % 360, GameObject.Find("arrow2").transform.eulerAngles.y, 1);
		Vector3 cam = Game.Position("Main Camera");
		Assert.Equal(10, new Vector3(cam.x - taxi.position.x, 0, cam.z - taxi.position.z).magnitude, 2);
		float red = Game.Get<Light>("polRosu").intensity;
		Assert.Equal(8 - red, Game.Get<Light>("polAlbastru").intensity);
		game.Run("frames 4");
		Assert.Equal(8 - red, Game.Get<Light>("polRosu").intensity);
	}

	/// <summary>
	/// The fare is read from the offer text, because the test cannot pick it. The 500 on top of it
	/// is the bonus for the round's first drop-off, and it shows up in both the saved cash and the
	/// saved score.
	/// </summary>
	[Fact]
	public void Fares_AcceptAtTheMarker_DoneAtTheDestinationPays()
	{
		Game game = new Game().ToGame();
		game.ToMarker();
		string offer = game.Run("show");
		Assert.Contains("box 20 24 400 48 Heading: ", offer);
		int fare = int.Parse(Regex.Match(offer, @"Fare: \$(\d+)").Groups[1].Value);
		string heading = Regex.Match(offer, "Heading: .+").Value;
		Vector3 pickup = Game.Position("indicator");
		// The first click accepts the fare: the marker should turn blue and move to the
		// destination, and the heading from the offer should stay on screen.
		game.Run("click 150 190");
		Assert.Equal(Color.blue, Game.Get<Renderer>("indicator").material.color);
		Assert.NotEqual(pickup, Game.Position("indicator"));
		Assert.Contains(heading, game.Run("frames 1", "show"));
		game.ToMarker();
		game.Run("click 150 190", "frames 1");
		Assert.Equal(Color.white, Game.Get<Renderer>("indicator").material.color);
		Assert.Equal(10000 + fare + 500, PlayerPrefs.GetInt("cash"));
		Assert.Equal((float)(fare + 500), PlayerPrefs.GetFloat("scorul"));
		Assert.Contains("Cash: $" + (fare + 500) + "\\n Missions Completed: 1 \\n Score: ", game.Run("click 100 260", "show"));
	}

	/// <summary>
	/// The click in settings sets the round time to 59 s. 3500 frames is about 58.3 s of game time,
	/// so no level loads yet. The next 100 frames bring the total to 60 s, which is past 59, so the
	/// ad level has to load within them.
	/// </summary>
	[Fact]
	public void RoundClock_CountsDownFromTheSavedTime_ThenTheAdLevel()
	{
		Game game = new Game().ToGame("click 100 270");
		Assert.Contains("box 560 24 160 48 0:59", game.Run("show"));
		Assert.DoesNotContain("level", game.Run("frames 3500"));
		Assert.Contains("level interstitial", game.Run("frames 100"));
	}

	[Fact]
	public void AdLevel_FullScreen_CloseLoadsScor()
	{
		Game game = AdLevel();
		Assert.Equal(new Rect(0, 0, 800, 480), Game.Get<GUITexture>("ad").pixelInset);
		Assert.Contains("level scor", game.Run("click 60 40"));
	}

	/// <summary>
	/// Two clicks at the marker complete one fare. Setting Capsule.time to 0.01 ends the round, the
	/// click at 60 40 closes the ad, and the score level should then show that round's earnings on
	/// top of the starting 10000.
	/// </summary>
	[Fact]
	public void ScoreLevel_ShowsTheRound_PagesAndNext()
	{
		Game game = new Game().ToGame();
		game.ToMarker();
		game.Run("click 150 190");
		game.ToMarker();
		game.Run("click 150 190");
		int earned = (int)PlayerPrefs.GetFloat("scorul");
		Capsule.time = 0.01f;
		game.Run("frames 2", "click 60 40", "frames 1");
		string shown = game.Run("show");
		Assert.Contains("Missions Completed: 1 \\n Earnings: $" + earned + " \\n Total: $" + (10000 + earned), shown);
		Assert.Contains("Would you like to share \\n the result with your friends?", shown);
		Assert.Contains("url market://search?q=pub:SampleStudio", game.Run("click 200 350"));
		Assert.Contains("url market://details?id=com.sampleapps.threedtaxipro", game.Run("click 600 60"));
		Assert.Contains("level garage", game.Run("click 580 350"));
	}

	/// <summary>
	/// Pressing QuitExit while the panel is hidden must print nothing. It quits only after escape
	/// shows the panel again, and continuing from the panel must leave timeScale back at 1.
	/// </summary>
	[Fact]
	public void ExitPanel_EscapeShowsIt_ContinueHidesIt_ItsButtons()
	{
		Game game = new Game().ToStart();
		string[] panel = { "ExitPanel", "ContinueExit", "MoreGamesExit", "QuitExit", "newGameExit" };
		game.Run("key escape");
		Assert.All(panel, name => Assert.True(Game.Get<Image>(name).enabled));
		Assert.Contains("url market://search?q=pub:EvleLix", game.Run("press MoreGamesExit"));
		Assert.Contains("url " + StoreLink, game.Run("press newGameExit"));
		game.Run("press ContinueExit");
		Assert.All(panel, name => Assert.False(Game.Get<Image>(name).enabled));
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("quit", game.Run("press QuitExit"));
		Assert.Contains("quit", game.Run("key escape", "press QuitExit"));
	}

	/// <summary>
	/// The side panel starts off screen at x 1200. Twenty frames after SageataLeft it should sit at
	/// x 400, and twenty frames after SageataRight it should be back at 1200.
	/// </summary>
	[Fact]
	public void SidePromo_LoadsTheAd_SlidesInAndOut_ImageOpensTheStore()
	{
		Game game = new Game().ToStart();
		Assert.NotNull(Game.Get<Image>("SageataImage").sprite);
		Assert.NotNull(Game.Get<Image>("newGameExit").sprite);
		Assert.Equal(StoreLink, Game.Get<ExitScript>("ExitCanvas").link);
		Assert.Equal(1200, Game.Position("SageataBackground").x, 1);
		game.Run("press SageataLeft", "frames 20");
		Assert.Equal(400, Game.Position("SageataBackground").x, 1);
		Assert.Contains("url " + StoreLink, game.Run("press SageataImage"));
		game.Run("press SageataRight", "frames 20");
		Assert.Equal(1200, Game.Position("SageataBackground").x, 1);
	}

	/// <summary>
	/// At 120 frames (two seconds) the arrow button should be on the right edge, and its alpha must
	/// change over the next ten frames. Opening the panel sets timeScale to 0, which makes
	/// deltaTime 0, so the extra frames move no game time while the panel stays open.
	/// </summary>
	[Fact]
	public void PromoArrow_PulsesAtTheEdge_OpensThePausedPanel_ImageOpensTheStore()
	{
		Game game = new Game().ToStart();
		game.Run("frames 120");
		Assert.Contains("button 768 200 40 80 [sageata1]", game.Run("show"));
		float alpha = Game.Get<sageataInterstital>("sageataInterstital").alpha;
		game.Run("frames 10");
		Assert.NotEqual(alpha, Game.Get<sageataInterstital>("sageataInterstital").alpha);
		game.Run("click 780 240", "frames 120");
		Assert.Equal(0, Time.timeScale);
		string shown = game.Run("show");
		Assert.Contains("button 0 200 40 80 [sageata2]", shown);
		Assert.DoesNotContain("Play", shown);
		Assert.Contains("url " + StoreLink, game.Run("click 400 240"));
	}

	/// <summary>
	/// The 320 by 160 size comes from the width and height fields of the served PNG's header, which
	/// the texture property reads as big-endian integers at offsets 16 and 20.
	/// </summary>
	[Fact]
	public void AdLinks_FromTheReply()
	{
		new Game().ToStart();
		activitate ads = Game.Get<activitate>("activitate");
		Assert.Equal("http://ads.example/ad.png", ads.imageLink);
		Assert.Equal(StoreLink, ads.adLink);
		Assert.Equal("1", ads.showLink);
		Assert.Equal(320, ads.imagine.width);
		Assert.Equal(160, ads.imagine.height);
	}

	/// <summary>
	/// After 200 frames each car checked here should have made one turn at a corner. traffic1's yaw
	/// may land anywhere within 0.8° of 270, while traffic3 should face 120° and keep moving toward
	/// lower z.
	/// </summary>
	[Fact]
	public void Traffic_DrivesAndTurnsAtItsCorners()
	{
		Game game = new Game().ToGame();
		game.Run("frames 200");
		Assert.Equal(1, Game.Get<traffic>("traffic1").tura);
		Assert.InRange(GameObject.Find("traffic1").transform.eulerAngles.y, 269.2f, 270.8f);
		Assert.True(Game.Position("traffic1").x > 1569);
		Assert.Equal(1, Game.Get<traffic>("traffic3").tura);
		Assert.Equal(120, GameObject.Find("traffic3").transform.eulerAngles.y, 3);
		Vector3 before = Game.Position("traffic3");
		game.Run("frames 1");
		Assert.True(Game.Position("traffic3").z < before.z);
	}

	/// <summary>
	/// The taxi is moved 5 units away by hand first. A hit with the delovit tag must put it back
	/// where it was before that move, but an Untagged hit must leave it where it is.
	/// </summary>
	[Fact]
	public void Collision_WithDelovitPutsMyTaxiBack()
	{
		Game game = new Game().ToGame();
		Transform taxi = GameObject.Find("myTaxi").transform;
		Vector3 before = taxi.position;
		taxi.position = before + new Vector3(5, 0, 0);
		Assert.Contains("print delovit", game.Run("collide myTaxi delovit"));
		Assert.Equal(before, taxi.position);
		taxi.position = before + new Vector3(5, 0, 0);
		game.Run("collide myTaxi Untagged", "frames 1");
		Assert.Equal(before + new Vector3(5, 0, 0), taxi.position);
	}

	/// <summary>
	/// The input tilts and drives the car through 400 frames, so that its heading is no longer
	/// zero. The compass must match the car's rot within two decimals, it is drawn only once gpsul
	/// is doid, and while drawing it sets the GUI rotation to minus that angle.
	/// </summary>
	[Fact]
	public void Compass_FollowsTheHeading_DrawnOnlyInDoid()
	{
		Game game = new Game().ToGame();
		game.Run("tilt 0.5", "touch 1 700 170 Began", "touch 20 700 300 Moved", "touch 3 700 141 Moved", "frames 400");
		gps compass = Game.Get<gps>("gps");
		Assert.NotEqual(0, compass.rot);
		Assert.Equal(Game.Get<Capsule>("Bewner").rot, compass.rot, 2);
		Assert.DoesNotContain("[img]", game.Run("show"));
		compass.gpsul = "doid";
		Assert.Contains("button 364 0 72 72 [img]", game.Run("frames 1", "show"));
		Assert.Equal(-compass.rot, GUIUtility.rotation, 2);
	}

	/// <summary>
	/// Thirty frames in the garage give the camera time to move, so comparing against a non-zero
	/// position shows that the music object follows the camera rather than staying at the origin.
	/// </summary>
	[Fact]
	public void Music_KeptAcrossLevels_FollowsTheCamera()
	{
		Game game = new Game().ToGarage();
		game.Run("frames 30");
		Assert.Equal(Game.Position("Main Camera"), Game.Position("music"));
		Assert.NotEqual(Vector3.zero, Game.Position("music"));
	}

	/// <summary>A round that times out at once: its first time out loads the ad level.</summary>
	public static Game AdLevel()
	{
		// 0.01 s is less than one frame's 1/60 ≈ 0.0167 s, so the clock runs out in the first
		// frame. LoadLevel takes effect at the end of that frame, and the second frame is there to
		// leave room for it.
		Game game = new Game().ToGame();
		Capsule.time = 0.01f;
		Assert.Contains("level interstitial", game.Run("frames 2"));
		return game;
	}
}
