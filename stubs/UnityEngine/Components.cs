// Stand-in for the Unity engine's immediate-mode GUI and its components (GUI textures and texts,
// renderers, lights, audio, cameras, textures), only with the members that the scripts of src/ and
// the player call. Nothing is rendered: GUI records what is drawn each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;
		public static int depth;

		/// <summary>
		/// Each element drawn in the last OnGUI pass: "box|button|repeatbutton X Y W H CONTENT", the rect
		/// rounded to pixels, the content a text with its line breaks as \n, or [texture name].
		/// </summary>
		public static readonly List<string> drawn = new List<string>();

		public static void Box(Rect position, string text) => Record("box", position, text);

		public static void Box(Rect position, Texture image) => Record("box", position, Content(image));

		public static bool Button(Rect position, string text) => Record("button", position, text);

		public static bool Button(Rect position, Texture image) => Record("button", position, Content(image));

		public static bool RepeatButton(Rect position, string text) => Record("repeatbutton", position, text);

		static string Content(Texture image) => "[" + (image ? image.name : "") + "]";

		/// <summary>True when the frame's click, in GUI pixels from the top-left, lies in the rect.</summary>
		static bool Record(string kind, Rect r, string content)
		{
			drawn.Add(kind + " " + Pixels(r.x) + " " + Pixels(r.y) + " " + Pixels(r.width) + " " + Pixels(r.height) + " " + content.Replace("\n", "\\n"));
			return Input.GetMouseButtonDown(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		static int Pixels(float f) => (int)Math.Round(f);
	}

	public static class GUIUtility
	{
		/// <summary>Kept, not applied: nothing is rendered.</summary>
		public static float rotation;

		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			rotation = angle;
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		Sprite()
		{
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name };
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class GUITexture : Behaviour
	{
		/// <summary>Screen pixels from the bottom-left.</summary>
		public Rect pixelInset;
		public Color color = Color.white;
		public Texture texture;

		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y));
	}

	public class GUIText : Behaviour
	{
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class RectTransform : Component
	{
		public Vector2 anchorMin;
		public Vector2 anchorMax;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	/// <summary>There is no sound here: Play does nothing.</summary>
	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public void Play()
		{
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The Camera on the object tagged MainCamera.</summary>
		public static Camera main => Engine.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
