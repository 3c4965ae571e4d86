/*
 * Tests the branches behind the jobs: screen shapes, values saved before the first run, cash
 * limits, slider bands, wheel clamps, fare arithmetic, clock formatting, ad cadence and an ad
 * reply that cannot be fetched. Most tests reuse the Game walk from start to round, and the
 * ad-level cases start from JobTests.AdLevel. Expected numbers are worked from the per-frame step,
 * since deltaTime is timeScale/60.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
	/// <summary>
	/// A square 600 by 600 screen is expected to choose the portrait sprite, and each layout has
	/// its own left anchors for the two buttons.
	/// </summary>
	[Theory]
	[InlineData(800, 480, "landscape", 0.1496166f, 0.6511153f)]
	[InlineData(600, 600, "portrait", 0.06629657f, 0.5363997f)]
	public void Terms_LayoutFollowsTheScreenShape(int width, int height, string sprite, float noThanksLeft, float agreeLeft)
	{
		Game game = new Game();
		game.Run("screen " + width + " " + height, "frames 1");
		Assert.Equal(sprite, Game.Get<UnityEngine.UI.Image>("Canvas").sprite.name);
		Assert.Equal(noThanksLeft, Game.Get<RectTransform>("noThanksButton").anchorMin.x);
		Assert.Equal(agreeLeft, Game.Get<RectTransform>("iAgreeButton").anchorMin.x);
	}

	[Fact]
	public void Terms_NoThanksQuits_PrivacyOpensItsPage()
	{
		Game game = new Game();
		Assert.Contains("url http://www.dalvatra.com/privacy-policy.php", game.Run("press privacyButton"));
		Assert.Contains("quit", game.Run("press noThanksButton"));
		Assert.Equal("terms", Application.loadedLevelName);
	}

	/// <summary>
	/// Values set before ToStart must survive the first-run defaults. For example, the 179 s round
	/// time has to reach the background's timp instead of the default 119.
	/// </summary>
	[Fact]
	public void FirstRun_KeepsSavedValues()
	{
		Game game = new Game();
		PlayerPrefs.SetInt("cash", 500);
		PlayerPrefs.SetString("hand", "left");
		PlayerPrefs.SetFloat("timp", 179);
		game.ToStart();
		Assert.Equal(500, PlayerPrefs.GetInt("cash"));
		Assert.Equal("left", PlayerPrefs.GetString("hand"));
		Assert.Equal(179f, Game.Get<display>("background").timp);
	}

	/// <summary>
	/// The first six presses must leave the cash at 10000; only the seventh press sets it to
	/// 999999.
	/// </summary>
	[Fact]
	public void StartMenu_HiddenButtonPaysFromItsSeventhPress()
	{
		Game game = new Game().ToStart();
		for (int i = 0; i < 6; i++)
			game.Run("click 760 40");
		Assert.Equal(10000, PlayerPrefs.GetInt("cash"));
		game.Run("click 760 40");
		Assert.Equal(999999, PlayerPrefs.GetInt("cash"));
	}

	/// <summary>
	/// Going back from Fiorria wraps around to Sewrool, and going forward from Sewrool returns to
	/// Fiorria. With 29999 cash the 30000 car must not be bought and the car stays Bewner, while
	/// exactly 30000 buys it and leaves 0.
	/// </summary>
	[Fact]
	public void Garage_WrapsAround_BuysOnlyWhenCashCoversThePrice()
	{
		Game game = new Game().ToGarage();
		game.Run("click 100 300", "frames 1");
		Assert.Contains("Sewrool\\n Price: $15000", game.Run("show"));
		game.Run("click 650 300", "frames 1");
		Assert.Contains("Fiorria\\n Price: $30000", game.Run("show"));
		PlayerPrefs.SetInt("cash", 29999);
		game.Run("click 250 300");
		Assert.Equal(29999, PlayerPrefs.GetInt("cash"));
		Assert.Equal("Bewner", PlayerPrefs.GetString("car"));
		PlayerPrefs.SetInt("cash", 30000);
		game.Run("click 250 300");
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
		Assert.Equal("Fiorria", PlayerPrefs.GetString("car"));
	}

	/// <summary>
	/// A full push moves the car 2.088 units a frame. With no touch the speed is expected to drop
	/// by a factor of 0.975 per frame, giving 2.036. The slider's top band reaches -3.5 a frame,
	/// and its bottom band reverses at 0.73.
	/// </summary>
	[Fact]
	public void Driving_SliderBandsGiveSpeedCoastAndReverse()
	{
		Game game = new Game().ToGame();
		game.Run("touch 1 700 170 Began", "touch 1 700 300 Moved");
		float z = Game.Position("Bewner").z;
		game.Run("touch 1 700 300 Moved");
		Assert.Equal(-2.088f, Game.Position("Bewner").z - z, 3);
		z = Game.Position("Bewner").z;
		game.Run("frames 1");
		Assert.Equal(-2.088f * 0.975f, Game.Position("Bewner").z - z, 3);
		z = Game.Position("Bewner").z;
		game.Run("touch 1 700 470 Moved");
		Assert.Equal(-3.5f, Game.Position("Bewner").z - z, 3);
		z = Game.Position("Bewner").z;
		game.Run("touch 1 700 60 Moved");
		Assert.Equal(0.73f, Game.Position("Bewner").z - z, 3);
	}

	/// <summary>
	/// The wheel rests at x 248. The finger takes it to 436, which is 188 past rest, and the
	/// steering angle is expected to follow (28 + 2·188)/288·5 ≈ 7.01°. A farther finger stops at
	/// 536, 288 past rest, and with no touch for one frame the wheel is back at 248.
	/// </summary>
	[Fact]
	public void Driving_WheelFollowsTheFingerToItsClampAndSteers_BackToRestWithNoTouch()
	{
		Game game = new Game().ToGame("click 300 100");
		GUITexture wheel = Game.Get<GUITexture>("volan");
		game.Run("touch 1 700 170 Began 340 60 Moved", "touch 3 700 300 Moved 500 60 Moved");
		Assert.Equal(436, wheel.pixelInset.x, 3);
		Assert.Equal((28 + 2 * 188) / 288f * 5, GameObject.Find("Bewner").transform.eulerAngles.y, 2);
		game.Run("touch 3 630 60 Moved");
		Assert.Equal(536, wheel.pixelInset.x, 3);
		game.Run("frames 1");
		Assert.Equal(248, wheel.pixelInset.x, 3);
	}

	/// <summary>
	/// In buttons mode with left-hand layout, the slider is hidden and the up arrow sits at x 40.
	/// Each up tap adds 3.5/7.7 to the speed and each down tap takes 3.5/8 away, so three down taps
	/// after one up tap leave it going backward.
	/// </summary>
	[Fact]
	public void Driving_ArrowsStepSpeedAndReverse_InButtonsModeOnTheLeft()
	{
		Game game = new Game().ToGame("click 100 100", "click 480 190");
		Assert.False(Game.Get<GUITexture>("acceleratie").enabled);
		Assert.Equal(40, Game.Get<GUITexture>("sageatasus").pixelInset.x, 3);
		float z = Game.Position("Bewner").z;
		game.Run("touch 1 100 100 Began");
		Assert.Equal(3.5f / 7.7f, Game.Position("Bewner").z - z, 3);
		game.Run("touch 1 100 300 Began", "touch 1 100 300 Began", "touch 1 100 300 Began");
		z = Game.Position("Bewner").z;
		game.Run("frames 1");
		Assert.Equal(-(3 * 3.5f / 8 - 3.5f / 7.7f), Game.Position("Bewner").z - z, 3);
		game.Run("touch 1 100 100 Began", "frames 120", "touch 1 100 100 Began", "frames 1");
		z = Game.Position("Bewner").z;
		game.Run("frames 1");
		float reverse = Game.Position("Bewner").z - z;
		Assert.InRange(reverse, 0.3f, 0.5f);
		game.Run("frames 1");
		Assert.Equal(reverse, Game.Position("Bewner").z - z - reverse, 3);
	}

	/// <summary>
	/// Both cars start at z 900 and are expected to cover the same 20.88 units, but each keeps its
	/// own ride height. That height must not change while the car steers.
	/// </summary>
	[Theory]
	[InlineData("Fiorria", 68.08f)]
	[InlineData("Lorgwinn", 71.12f)]
	public void Driving_EachCarAlongItsOwnAxisAtItsRideHeight(string car, float height)
	{
		Game game = new Game().ToSettings();
		PlayerPrefs.SetString("car", car);
		game.Run("click 700 400", "frames 1", "touch 1 700 170 Began", "touch 10 700 300 Moved");
		Vector3 moved = Game.Position(car);
		Assert.Equal(900 - 20.88f, moved.z, 1);
		Assert.Equal(height, moved.y, 3);
		game.Run("tilt 0.3", "touch 10 700 300 Moved");
		Assert.True(Game.Position(car).x < 799);
		Assert.Equal(moved.y, Game.Position(car).y, 3);
	}

	/// <summary>
	/// Only the first drop-off in a round carries the 500 bonus, so only that trip has it removed
	/// before the multiple-of-three check. Saved cash and score must both grow by the sum of the
	/// two trips.
	/// </summary>
	[Fact]
	public void Fares_BonusOnceARound_SavedCashRisesByEachDropOff()
	{
		Game game = new Game().ToGame();
		int[] earned = new int[2];
		for (int trip = 0; trip < 2; trip++)
		{
			game.ToMarker();
			game.Run("click 150 190");
			Capsule capsule = Game.Get<Capsule>("Bewner");
			int before = capsule.cash;
			game.ToMarker();
			game.Run("click 150 190");
			earned[trip] = capsule.cash - before;
		}
		Assert.Equal(10000 + earned[0] + earned[1], PlayerPrefs.GetInt("cash"));
		Assert.Equal((float)(earned[0] + earned[1]), PlayerPrefs.GetFloat("scorul"));
		Assert.Equal(0, (earned[0] - 500) % 3);
		Assert.Equal(0, earned[1] % 3);
	}

	/// <summary>
	/// The car is placed 100.2 units from the destination. The ceiling of that is 101, and 101 over
	/// three in whole numbers is 33.
	/// </summary>
	[Fact]
	public void Fares_DistanceIsTheCeiledGapOverThree()
	{
		Game game = new Game().ToGame();
		game.ToMarker();
		game.Run("click 150 190");
		GameObject.Find("Bewner").transform.position = Game.Position("indicator") + new Vector3(0, 0, 100.2f);
		Assert.Contains("Distance: 33", game.Run("frames 1", "show"));
	}

	/// <summary>
	/// The extra 1/60 is used up by the single frame, which leaves exactly 125 s, shown as 2:05, or
	/// 70 s, shown as 1:10 with a zero-padded seconds field.
	/// </summary>
	[Theory]
	[InlineData(125, "2:05")]
	[InlineData(70, "1:10")]
	public void RoundClock_ShowsMinutesAndTwoDigitSeconds(float time, string shown)
	{
		Game game = new Game().ToGame();
		Capsule.time = time + 1 / 60f;
		Assert.Contains("box 560 24 160 48 " + shown, game.Run("frames 1", "show"));
	}

	/// <summary>
	/// The clicks go from the ad level to the score level, the garage, the settings and a new
	/// round. That second round times out straight into scor, without showing the ad level.
	/// </summary>
	[Fact]
	public void RoundClock_AdLevelEveryOtherRound()
	{
		Game game = JobTests.AdLevel();
		game.Run("click 60 40", "frames 1", "click 580 350", "frames 1", "click 450 300", "frames 1", "click 700 400", "frames 1");
		Capsule.time = 0.01f;
		string end = game.Run("frames 2");
		Assert.Contains("level scor", end);
		Assert.DoesNotContain("level interstitial", end);
	}

	/// <summary>
	/// A tap at x 60 falls on the close strip, so it must open no URL. A tap at x 400 is on the
	/// image, so it must open the store page and load scor.
	/// </summary>
	[Fact]
	public void AdLevel_EscapeOrAnImageTapLoadsScor_TheCloseStripIsNoTap()
	{
		Assert.Contains("level scor", JobTests.AdLevel().Run("key escape"));
		Game game = JobTests.AdLevel();
		Assert.DoesNotContain("url", game.Run("touch 1 60 300 Began"));
		string tap = game.Run("touch 1 400 300 Began");
		Assert.Contains("url market://details?id=com.sampleapps.threedtaxidragrace", tap);
		Assert.Contains("level scor", tap);
	}

	/// <summary>
	/// 119 is the default round time. For example, cash 1309 gives 1309·10/130.9 = 100, so the
	/// saved score is 1000.
	/// </summary>
	[Fact]
	public void ScoreLevel_ScoreIsWorkedOutEachGameFrame()
	{
		Game game = new Game().ToGame();
		game.ToMarker();
		game.Run("click 150 190");
		game.ToMarker();
		game.Run("click 150 190", "frames 1");
		int cash = Game.Get<Capsule>("Bewner").cash;
		Assert.Equal((int)System.Math.Ceiling(cash * 10 / (1.1f * 119)) * 10, PlayerPrefs.GetInt("score"));
	}

	/// <summary>
	/// Next on scor is clicked at 650 350 here, while ScoreLevel_ShowsTheRound clicks 580 350.
	/// After 120 frames in the garage the panel has paused time, and the arrow click at the left
	/// edge must bring timeScale back to 1.
	/// </summary>
	[Fact]
	public void PromoArrow_NextOnScorOpensThePanelInTheGarage_TheArrowClosesIt()
	{
		Game game = JobTests.AdLevel();
		game.Run("click 60 40", "frames 1");
		Assert.Contains("level garage", game.Run("click 650 350"));
		game.Run("frames 120");
		Assert.Equal(0, Time.timeScale);
		game.Run("click 20 240", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("[done]", game.Run("show"));
	}

	/// <summary>
	/// Without the ad server the proxy points at a closed port, so each WWW ends with empty text
	/// and an error. The three Start coroutines must report exceptions and draw no promo arrow, and
	/// the game must still move on to the garage.
	/// </summary>
	[Fact]
	public void AdReplyWithoutSeparators_CoroutinesEndAndTheGameGoesOn()
	{
		Game game = new Game(adServer: false);
		string start = game.Run("press iAgreeButton", "frames 3", "show");
		Assert.Contains("exception activitate.Start: ", start);
		Assert.Contains("exception sageata.Start: ", start);
		Assert.Contains("exception sageataInterstital.Start: ", start);
		Assert.DoesNotContain("[sageata1]", start);
		Assert.Contains("level garage", game.Run("click 600 280"));
	}
}
