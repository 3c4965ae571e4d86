using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the player, as ./play starts it: the game's levels and scripts through the engine
/// stand-in, its own PlayerPrefs file, and the ad server stand-in as the ad host.
/// </summary>
public class Game
{
	static readonly int adPort = StartAdServer();
	readonly StringWriter output = new StringWriter();
	readonly Player player;
	public readonly string prefs;

	public Game(bool adServer = true, string prefsFile = null)
	{
		prefs = prefsFile ?? Path.GetTempFileName();
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		HttpClient.DefaultProxy = new WebProxy("127.0.0.1", adServer ? adPort : ClosedPort());
		Screen.width = 800;
		Screen.height = 480;
		Capsule.time = 0;
		Capsule.customer = false;
		interstitial.showInter = false;
		pozitie.showInter = false;
		player = new Player(output);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			player.Run(command);
		return output.ToString().Substring(from);
	}

	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	public static Vector3 Position(string name) => GameObject.Find(name).transform.position;

	/// <summary>Agrees to the terms; the ads load in the first frames of start.</summary>
	public Game ToStart()
	{
		Run("press iAgreeButton", "frames 3");
		return this;
	}

	public Game ToGarage()
	{
		ToStart().Run("click 600 280", "frames 1");
		return this;
	}

	public Game ToSettings()
	{
		ToGarage().Run("click 450 300", "frames 1");
		return this;
	}

	/// <summary>Starts a round with the settings clicked on the way (GUI pixels).</summary>
	public Game ToGame(params string[] settingClicks)
	{
		ToSettings().Run(settingClicks);
		Run("click 700 400", "frames 1");
		Assert.Equal("game", Application.loadedLevelName);
		return this;
	}

	/// <summary>Puts the saved car at the marker: the driving itself is a job of its own.</summary>
	public void ToMarker()
	{
		GameObject.Find(PlayerPrefs.GetString("car")).transform.position = Position("indicator") + new Vector3(0, 0, 5);
		Run("frames 1");
	}

	static int StartAdServer()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		new Thread(() => AdServer.Serve(listener)) { IsBackground = true }.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	static int ClosedPort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}
}
