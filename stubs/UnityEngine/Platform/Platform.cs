// Stand-in for UnityEngine's Android bridge, Social (Game Center) and the small namespaces SceneManagement and Assertions: there is no device, calls log and answer defaults.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string m_Class;
		internal AndroidJavaObject(string className) { m_Class = className; }
		/// <summary>
		/// Only logs the class and method name, and the generic form returns default; Unity invokes
		/// the Java static method instead.
		/// </summary>
		public void CallStatic(string methodName, params object[] args) { Debug.Log("AndroidJava " + m_Class + "." + methodName + ": no device"); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { CallStatic(methodName, args); return default(ReturnType); }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser();
		sealed class LocalUser : ILocalUser
		{
			public string userName { get { return ""; } }
			public string id { get { return "0"; } }
			public bool underage { get { return false; } }
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}
	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
		bool underage { get; }
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }
}

namespace UnityEngine.Assertions
{
	public static class Assert { }
}
