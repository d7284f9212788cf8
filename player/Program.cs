// The start-up example: what Unity's native player does to start the game. It sets the paths and the screen, builds
// the first scene (Initialize) and each scene the game loads by name, feeds the device's input from stdin (and shows
// the screen's texts on request) and runs the frames until Application.Quit. Settings: player.ini next to the exe,
// each line overridable by a key=value argument.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
	static readonly ConcurrentQueue<string> s_Lines = new ConcurrentQueue<string>();
	static readonly Queue<Action> s_Steps = new Queue<Action>();

	public static int Main(string[] args)
	{
		string dir = AppDomain.CurrentDomain.BaseDirectory;
		string ini = Path.Combine(dir, "player.ini");
		var settings = new Dictionary<string, string>();
		var lines = new List<string>(File.Exists(ini) ? File.ReadAllLines(ini) : new string[0]);
		lines.AddRange(args);
		foreach (string line in lines)
		{
			int eq = line.IndexOf('=');
			if (eq > 0 && !line.StartsWith("#"))
				settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
		}

		Start(Path.Combine(dir, "Content"), Path.Combine(dir, settings.TryGetValue("persistent", out string p) ? p : "Persistent"),
			settings.TryGetValue("portal", out string portal) ? portal : null);

		new Thread(() => { string l; while ((l = Console.ReadLine()) != null) s_Lines.Enqueue(l); }) { IsBackground = true }.Start();
		PlayerLoop.Run(FeedInput);
		return 0;
	}

	// What the player does before the first frame: the app's content (the APK's assets folder), the writable folder, the
	// screen, the device's network setting, the scenes, and the load of the first scene.
	public static void Start(string content, string persistent, string portal)
	{
		Application.dataPath = content;
		Application.persistentDataPath = Path.GetFullPath(persistent);
		Directory.CreateDirectory(Application.persistentDataPath);
		Screen.width = 1136;
		Screen.height = 640;
		// The device's network setting: the game's fixed portal address is served by the configured one.
		if (portal != null)
			WWW.Redirects[ConstTable.PortalURL()] = portal;

		AddScenes();
		Application.LoadLevel(SceneID.Initialize.ToString());
	}

	// Engine scenes are not written: each scene the game loads by name is its root object, a SceneRoot with the scene's id,
	// and the scene's MapScene (a visible singleton of one scene, which a kept scene shown again uses without creating it).
	// The first scene, Initialize (also loaded by GameManager.ReInit), holds the Initialize component instead: its Awake
	// creates SceneManager and GameManager, which a SceneRoot's Start needs.
	public static void AddScenes()
	{
		foreach (SceneID id in Enum.GetValues(typeof(SceneID)))
			PlayerLoop.SceneBuilders[id.ToString()] = () =>
			{
				new GameObject("MapScene").AddComponent<MapScene>();
				new GameObject("SceneRoot").AddComponent<SceneRoot>().CurrentSceneID = id;
			};
		PlayerLoop.SceneBuilders[SceneID.Initialize.ToString()] = () => new GameObject("Initialize").AddComponent<Initialize>();
	}

	// One input step per frame; a line becomes its steps when the ones before it are done.
	static void FeedInput()
	{
		while (s_Steps.Count == 0 && s_Lines.TryDequeue(out string line))
			Parse(line.Trim());
		if (s_Steps.Count > 0)
			s_Steps.Dequeue()();
	}

	// tap x y | click <UI object path or name> | drag x1 y1 x2 y2 | key <KeyCode> | screen | quit (pixels, origin bottom left);
	// screen logs the texts on the screen, as a headless display.
	static void Parse(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		Debug.Log("input: " + line);
		try
		{
			switch (w[0])
			{
				case "tap": Drag(Point(w, 1), Point(w, 1)); break;
				case "drag": Drag(Point(w, 1), Point(w, 3)); break;
				case "click":
					Vector2? at = ScreenPoint(line.Substring(line.IndexOf(' ') + 1).Trim());
					if (at.HasValue) Drag(at.Value, at.Value);
					break;
				case "key":
					var key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true);
					s_Steps.Enqueue(() => Input.SetKey(key, true));
					s_Steps.Enqueue(() => Input.SetKey(key, false));
					break;
				case "screen":
					foreach (UnityEngine.UI.Text t in UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>())
						if (!string.IsNullOrEmpty(t.text)) Debug.Log("screen: " + PathOf(t.transform) + ": " + t.text);
					break;
				case "quit": Application.Quit(); break;
				default: Debug.LogWarning("input: unknown command " + w[0]); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Debug.LogWarning("input: cannot read '" + line + "'");
		}
	}

	static Vector2 Point(string[] w, int i)
	{
		return new Vector2(float.Parse(w[i], CultureInfo.InvariantCulture), float.Parse(w[i + 1], CultureInfo.InvariantCulture));
	}

	// One finger down at a, moving to b over a few frames, then up (a tap when a == b); the mouse follows the finger.
	static void Drag(Vector2 a, Vector2 b)
	{
		int moves = a == b ? 0 : 5;
		Vector2 last = a;
		Touch(a, Vector2.zero, TouchPhase.Began);
		for (int i = 1; i <= moves; i++)
		{
			Vector2 at = Vector2.Lerp(a, b, (float)i / moves), from = last;
			last = at;
			Touch(at, at - from, TouchPhase.Moved);
		}
		Touch(b, Vector2.zero, TouchPhase.Ended);
		s_Steps.Enqueue(() => Input.SetTouches());
	}

	static void Touch(Vector2 at, Vector2 delta, TouchPhase phase)
	{
		s_Steps.Enqueue(() =>
		{
			Input.SetTouches(new Touch { fingerId = 0, position = at, deltaPosition = delta, phase = phase, tapCount = 1 });
			Input.SetMouse(at, phase != TouchPhase.Ended);
		});
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	// The centre of a UI object's rect on the screen.
	public static Vector2? ScreenPoint(string name)
	{
		GameObject go = GameObject.Find(name);
		RectTransform rt = go != null ? go.transform as RectTransform : null;
		Canvas canvas = go != null ? go.GetComponentInParent<Canvas>() : null;
		if (rt == null || canvas == null)
		{
			Debug.LogWarning("input: no active UI object " + name);
			return null;
		}
		canvas = canvas.rootCanvas;
		Camera cam = canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera;
		return RectTransformUtility.WorldToScreenPoint(cam, rt.TransformPoint(rt.rect.center));
	}
}
