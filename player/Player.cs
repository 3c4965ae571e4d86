// The start: loads the first level, then reads one command a line from standard input or the file
// named as argument, runs frames and prints what the engine and the scripts say.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
	readonly TextWriter output;

	public static void Main(string[] args)
	{
		Player player = new Player(Console.Out);
		// With a file argument the commands come from it, otherwise from standard input; reading
		// stops at the end of input or as soon as Run returns false.
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null && player.Run(line))
		{
		}
	}

	/// <summary>A new run: an empty world, PlayerPrefs read back, "terms" loaded; its scripts start on the first frame.</summary>
	public Player(TextWriter output)
	{
		this.output = output;
		Engine.Reset();
		Engine.output = output;
		Levels.Register();
		// Engine.LoadLevel applies the pending level request at once, so "terms" is built before
		// any command is read; its scripts get Main and Start only on the first Frame.
		Application.LoadLevel("terms");
		Engine.LoadLevel();
	}

	/// <summary>Runs one command; false once the run has ended.</summary>
	public bool Run(string line)
	{
		// Runs of spaces are harmless because empty words are dropped; blank lines and lines
		// starting with # are skipped and keep the run going.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0 || word[0].StartsWith("#"))
			return true;
		try
		{
			switch (word[0])
			{
				case "quit":
					return false;
				case "screen":
					Screen.width = int.Parse(word[1]);
					Screen.height = int.Parse(word[2]);
					break;
				case "frames":
					// Stops early once a frame sets Engine.quit, so "frames 100" after a quit runs
					// no more frames.
					for (int i = int.Parse(word[1]); i > 0 && !Engine.quit; i--)
						Engine.Frame();
					break;
				case "click":
					// Click coordinates are from the top-left and are flipped to Input's
					// bottom-left: after "screen 800 600", "click 100 50" gives mousePosition
					// (100, 550). The press lasts exactly one frame.
					Input.mousePosition = new Vector3(Number(word[1]), Screen.height - Number(word[2]), 0);
					Input.mouseDown = true;
					Engine.Frame();
					Input.mouseDown = false;
					break;
				case "touch":
					// Each touch takes three words after the frame count, and a trailing
					// incomplete group is dropped by the integer division: "touch 5 10 20 Began"
					// holds one touch for 5 frames. Unlike click, y is not flipped, and an unknown
					// phase throws ArgumentException.
					Input.touches = Enumerable.Range(0, (word.Length - 2) / 3).Select(t => new Touch
					{
						position = new Vector2(Number(word[2 + 3 * t]), Number(word[3 + 3 * t])),
						phase = Enum.Parse<TouchPhase>(word[4 + 3 * t]),
					}).ToArray();
					for (int i = int.Parse(word[1]); i > 0 && !Engine.quit; i--)
						Engine.Frame();
					Input.touches = new Touch[0];
					break;
				case "key":
					Input.key = word[1];
					Engine.Frame();
					Input.key = null;
					break;
				case "tilt":
					// No frame runs here; the tilt stays until the next tilt command or a Reset.
					Input.acceleration = new Vector3(Number(word[1]), 0, 0);
					break;
				case "press":
					Press(string.Join(" ", word.Skip(1)));
					break;
				case "collide":
					// The target name may contain spaces, because every word but the last belongs
					// to it; the last word is both the name and the tag of the other object, e.g.
					// "collide Main Camera traffic".
					GameObject target = Find(string.Join(" ", word.Skip(1).SkipLast(1)));
					GameObject other = new GameObject(word[^1]) { tag = word[^1] };
					// Destroy only queues the object, so it exists during the collision frame and
					// is removed when that frame ends.
					UnityEngine.Object.Destroy(other);
					Engine.Frame(() => target.SendMessage("OnCollisionStay", new Collision { gameObject = other }));
					break;
				case "show":
					output.WriteLine("level " + Application.loadedLevelName);
					foreach (string element in GUI.drawn)
						output.WriteLine(element);
					break;
				case "where":
					Where(Find(string.Join(" ", word.Skip(1))));
					break;
				case "prefs":
					foreach (var pref in PlayerPrefs.all)
						output.WriteLine("pref " + pref.Key + "=" + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
					break;
				default:
					output.WriteLine("unknown command " + word[0]);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is MissingObject)
		{
			// Unparsable numbers, missing words, unknown touch phases and missing objects only
			// print a "cannot" line and the run goes on; any other exception escapes Run.
			output.WriteLine("cannot " + line.Trim() + ": " + e.Message);
		}
		return !Engine.quit;
	}

	/// <summary>One frame in which the button's handler runs first, unless its Image is disabled.</summary>
	void Press(string name)
	{
		UIButton button = Find(name).GetComponent<UIButton>();
		if (!button)
			throw new MissingObject("no button on " + name);
		Image image = button.GetComponent<Image>();
		// The frame runs even when the Image is disabled, with no handler, so pressing a hidden
		// button still advances one frame. Buttons with no Image, such as privacyButton, always
		// fire.
		Engine.Frame(!image || image.enabled ? button.onClick : null);
	}

	void Where(GameObject go)
	{
		Transform t = go.transform;
		string line = "where " + go.name + " pos " + Numbers(t.position.x, t.position.y, t.position.z) + " rot " + Numbers(t.eulerAngles.x, t.eulerAngles.y, t.eulerAngles.z);
		GUITexture texture = go.GetComponent<GUITexture>();
		if (texture)
			line += " inset " + Numbers(texture.pixelInset.x, texture.pixelInset.y, texture.pixelInset.width, texture.pixelInset.height);
		Image image = go.GetComponent<Image>();
		if (image)
			line += " image " + (image.enabled ? "on" : "off") + (image.sprite ? " sprite " + image.sprite.name : "");
		RectTransform rect = go.GetComponent<RectTransform>();
		if (rect)
			line += " anchors " + Numbers(rect.anchorMin.x, rect.anchorMin.y, rect.anchorMax.x, rect.anchorMax.y);
		output.WriteLine(line);
	}

	static GameObject Find(string name) => GameObject.Find(name) ?? throw new MissingObject("no object " + name);

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>
	/// Math.Round rounds halves to even, so 0.125 prints as 0.12. Adding 0.0 turns a rounded -0
	/// into 0, so -0.001 prints "0" and not "-0".
	/// </summary>
	static string Numbers(params float[] values) => string.Join(" ", values.Select(v => (Math.Round(v, 2) + 0.0).ToString(CultureInfo.InvariantCulture)));

	/// <summary>
	/// A private exception type, so the catch in Run can tell a failed lookup from other errors.
	/// </summary>
	class MissingObject : Exception
	{
		public MissingObject(string message) : base(message)
		{
		}
	}
}
