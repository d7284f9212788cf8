// Stand-in for UnityEngine.Application, Debug, Screen and Input on a headless host: settable paths, console log, host-fed input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Russian = 30, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Menu = 319, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }

	public partial class Application
	{
		static readonly string s_Base = AppDomain.CurrentDomain.BaseDirectory.Replace('\\', '/').TrimEnd('/');
		static LogCallback s_Registered;

		public static string dataPath { get; set; } = s_Base + "/Assets";
		public static string persistentDataPath { get; set; } = s_Base + "/PersistentData";
		public static string streamingAssetsPath { get; set; } = s_Base + "/Assets/StreamingAssets";
		public static string temporaryCachePath { get; set; } = Path.Combine(Path.GetTempPath(), "UnityCache").Replace('\\', '/');
		public static string productName { get; set; } = "Game";
		public static string version { get; set; } = "1.0";
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		public static void Quit()
		{
			if (PlayerLoop.s_Quit) return;
			PlayerLoop.s_Quit = true;
			PlayerLoop.Broadcast("OnApplicationQuit", null);
		}
		public static void LoadLevel(string name) { PlayerLoop.LoadLevel(name); }
		public static AsyncOperation LoadLevelAsync(string levelName) { return PlayerLoop.LoadLevel(levelName); }
		/// <summary>
		/// Only logs the URL in this stub, while Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		public static void RegisterLogCallback(LogCallback handler) { s_Registered = handler; }
		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			s_Registered?.Invoke(condition, stackTrace, type);
			logMessageReceived?.Invoke(condition, stackTrace, type);
		}
	}

	public partial class Debug
	{
		static readonly object s_Lock = new object();
		public static bool developerConsoleVisible { get; set; }
		/// <summary>
		/// Always false in this stub, while Unity gives true in the editor and in development
		/// builds.
		/// </summary>
		public static bool isDebugBuild { get { return false; } }

		static void Write(LogType type, string condition, string stackTrace)
		{
			lock (s_Lock)
			{
				string tag = type == LogType.Log ? "" : "[" + type + "] ";
				string at = type == LogType.Exception && !string.IsNullOrEmpty(stackTrace) ? " | " + stackTrace.Split('\n')[0].Trim() : "";
				Console.Out.WriteLine(tag + condition + at);
				try { Application.RaiseLog(condition, stackTrace ?? "", type); }
				catch (Exception e) { Console.Out.WriteLine("[Exception] log callback: " + e.Message); }
			}
		}
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }

		public static void Log(object message) { Write(LogType.Log, Text(message), ""); }
		/// <summary>
		/// The context object is ignored in this stub, while Unity uses it to highlight that object
		/// in the editor.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Write(LogType.Warning, Text(message), ""); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Write(LogType.Error, Text(message), ""); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception)
		{
			if (exception != null) Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
		}
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
		/// <summary>
		/// Draws nothing in this stub, while Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color = default(Color), float duration = 0f, bool depthTest = true) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color), float duration = 0f, bool depthTest = true) { }
	}

	public partial class Screen
	{
		public static int width { get; set; } = 1136;
		public static int height { get; set; } = 640;
		public static float dpi { get; set; } = 96f;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	// Input is fed by the host (SetTouches, SetMouse, SetKey); down/up edges are worked out once per frame.
	public partial class Input
	{
		static Touch[] s_Touches = new Touch[0];
		static Vector3 s_Mouse;
		static HashSet<KeyCode> s_Host = new HashSet<KeyCode>(), s_Now = new HashSet<KeyCode>(), s_Prev = new HashSet<KeyCode>();

		public static bool multiTouchEnabled { get; set; } = true;
		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
		public static Touch GetTouch(int index) { return s_Touches[index]; }
		public static Vector3 mousePosition { get { return s_Mouse; } }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
		public static bool GetKey(KeyCode key) { return s_Now.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_Now.Contains(key) && !s_Prev.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !s_Now.Contains(key) && s_Prev.Contains(key); }

		public static void SetTouches(params Touch[] touches) { s_Touches = touches == null ? new Touch[0] : (Touch[])touches.Clone(); }
		public static void SetMouse(Vector3 position, bool leftPressed) { s_Mouse = position; SetKey(KeyCode.Mouse0, leftPressed); }
		public static void SetKey(KeyCode key, bool pressed) { if (pressed) s_Host.Add(key); else s_Host.Remove(key); }

		internal static void Commit() { s_Prev = s_Now; s_Now = new HashSet<KeyCode>(s_Host); }
		internal static void Reset()
		{
			s_Touches = new Touch[0];
			s_Mouse = Vector3.zero;
			s_Host.Clear(); s_Now.Clear(); s_Prev.Clear();
		}
	}
}
