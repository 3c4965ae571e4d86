// Stand-in for the Unity engine's frame loop and level loading, so that the scripts of src/ run
// outside the engine. The player registers its level builders here and runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The player's builder for each level name.</summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		/// <summary>Where the engine's lines go: level, url, quit, print and exception.</summary>
		public static TextWriter output = Console.Out;
		/// <summary>Set by Application.Quit: the run ends.</summary>
		public static bool quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static string nextLevel;
		static readonly List<(MonoBehaviour owner, string method, IEnumerator routine)> coroutines = new List<(MonoBehaviour, string, IEnumerator)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Empties the world and reads PlayerPrefs back from their file, as a new run does.</summary>
		public static void Reset()
		{
			objects.Clear();
			scripts.Clear();
			destroying.Clear();
			coroutines.Clear();
			nextLevel = null;
			quit = false;
			Application.loadedLevelName = null;
			Time.timeScale = 1;
			Input.acceleration = Vector3.zero;
			GUI.drawn.Clear();
			PlayerPrefs.Load();
		}

		/// <summary>
		/// One frame: Main and Start of new scripts, then first (a UI press or a collision), Update
		/// (newest scripts first), LateUpdate, coroutines, one OnGUI pass, and at the end the
		/// destroys and the last level load asked for.
		/// </summary>
		public static void Frame(Action first = null)
		{
			foreach (MonoBehaviour s in scripts.ToArray())
			{
				if (s.started || !s)
					continue;
				s.started = true;
				Call(s, "Main");
				if (Call(s, "Start") is IEnumerator routine)
					Step((s, "Start", routine));
			}
			if (first != null)
			{
				try { first(); }
				catch (Exception e) { Report(first.Method.DeclaringType.Name + "." + first.Method.Name, e); }
			}
			List<MonoBehaviour> live = scripts.FindAll(s => s.started);
			live.Reverse();
			foreach (MonoBehaviour s in live)
				if (s) Call(s, "Update");
			foreach (MonoBehaviour s in live)
				if (s) Call(s, "LateUpdate");
			var waiting = coroutines.ToArray();
			coroutines.Clear();
			foreach (var c in waiting)
				if (c.owner) Step(c);
			GUI.drawn.Clear();
			foreach (MonoBehaviour s in live)
				if (s) Call(s, "OnGUI");
			foreach (Object o in destroying.ToArray())
				Remove(o);
			destroying.Clear();
			if (nextLevel != null)
				LoadLevel();
		}

		/// <summary>Calls a script's method if its class has one; a throw is printed and the frame goes on.</summary>
		internal static object Call(MonoBehaviour s, string method, params object[] args)
		{
			Type type = s.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo info))
			{
				info = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				methods[(type, method)] = info = info?.GetParameters().Length == args.Length ? info : null;
			}
			if (info == null)
				return null;
			try { return info.Invoke(s, args); }
			catch (TargetInvocationException e) { Report(type.Name + "." + method, e.InnerException); }
			return null;
		}

		static void Step((MonoBehaviour owner, string method, IEnumerator routine) c)
		{
			try
			{
				if (c.routine.MoveNext())
					coroutines.Add(c);
			}
			catch (Exception e) { Report(c.owner.GetType().Name + "." + c.method, e); }
		}

		static void Report(string where, Exception e)
		{
			output.WriteLine("exception " + where + ": " + e.Message.Replace(Environment.NewLine, " "));
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is GameObject go)
			{
				objects.Remove(go);
				scripts.RemoveAll(s => ReferenceEquals(s.gameObject, go));
			}
		}

		/// <summary>Applies the level load asked for: every object not kept is destroyed, then the level's builder runs.</summary>
		public static void LoadLevel()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.kept)
					Remove(go);
			string name = nextLevel;
			nextLevel = null;
			Application.loadedLevelName = name;
			output.WriteLine("level " + name);
			levels[name]();
		}
	}
}
