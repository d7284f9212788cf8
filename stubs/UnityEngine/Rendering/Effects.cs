// Stand-in for UnityEngine's particles, lights, render/lightmap/quality settings, gizmos, GUIStyle, audio and SystemInfo (no output device): holders of the values set on them.
using System;
using UnityEngine.Rendering;

namespace UnityEngine
{
	// Plays from creation (play on awake); alive while playing and, unless looping, until duration + startLifetime has passed.
	public sealed class ParticleSystem : Component
	{
		[field: SerializeField] public Color startColor { get; set; } = Color.white;
		[field: SerializeField] public bool loop { get; set; } = true;
		[field: SerializeField] public float startSize { get; set; } = 1f;
		[field: SerializeField] public float startLifetime { get; set; } = 5f;
		[field: SerializeField] public float duration { get; set; } = 5f;
		[field: SerializeField] public bool enableEmission { get; set; } = true;
		[field: SerializeField] public float emissionRate { get; set; } = 10f;
		bool m_Playing = true;
		float m_Start = Time.time;

		public bool isPlaying { get { return m_Playing && (loop || Time.time - m_Start < duration); } }
		public void Play(bool withChildren = true) { foreach (var p in Family(withChildren)) { p.m_Playing = true; p.m_Start = Time.time; } }
		public void Stop(bool withChildren = true) { foreach (var p in Family(withChildren)) p.m_Playing = false; }
		/// <summary>
		/// Does nothing here, while Unity's Clear removes the particles currently alive in the
		/// system.
		/// </summary>
		public void Clear(bool withChildren = true) { }
		public bool IsAlive(bool withChildren = true)
		{
			foreach (var p in Family(withChildren)) if (p.m_Playing && (p.loop || Time.time - p.m_Start < p.duration + p.startLifetime)) return true;
			return false;
		}
		ParticleSystem[] Family(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
	}

	// Legacy particle components: named by the Lua wraps only.
	public class ParticleEmitter : Component { }
	public sealed class ParticleAnimator : Component { }
	public sealed class ParticleRenderer : Renderer { }

	public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
	public sealed class Light : Behaviour
	{
		[field: SerializeField] public LightType type { get; set; } = LightType.Point;
		[field: SerializeField] public Color color { get; set; } = Color.white;
		[field: SerializeField] public float intensity { get; set; } = 1f;
		[field: SerializeField] public float range { get; set; } = 10f;
	}

	public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
	public sealed class RenderSettings : Object
	{
		public static Material skybox { get; set; }
		public static bool fog { get; set; }
		public static Color fogColor { get; set; }
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
		public static AmbientMode ambientMode { get; set; }
		public static Color ambientSkyColor { get; set; }
		public static float ambientIntensity { get; set; } = 1f;
	}

	public sealed class LightmapData
	{
		public Texture2D lightmapFar { get; set; }
		public Texture2D lightmapNear { get; set; }
	}
	public sealed class LightmapSettings : Object
	{
		static LightmapData[] s_Lightmaps = new LightmapData[0];
		public static LightmapData[] lightmaps { get { return (LightmapData[])s_Lightmaps.Clone(); } set { s_Lightmaps = value == null ? new LightmapData[0] : (LightmapData[])value.Clone(); } }
	}

	public sealed class StaticBatchingUtility
	{
		/// <summary>
		/// Does nothing here, while Unity combines the root's static child meshes into batches.
		/// </summary>
		public static void Combine(GameObject staticBatchRoot) { }
	}

	public sealed class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
	}

	public sealed class GUIStyle
	{
		public int fontSize { get; set; }
	}

	public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
	public sealed class QualitySettings : Object
	{
		static int s_Level = 2;
		public static int GetQualityLevel() { return s_Level; }
		public static void SetQualityLevel(int index) { s_Level = index; }
		public static BlendWeights blendWeights { get; set; } = BlendWeights.TwoBones;
	}

	public sealed class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
		public static string deviceModel { get { return "Headless"; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		/// <summary>
		/// Always 4096 here, while Unity reports the device's system memory in megabytes.
		/// </summary>
		public static int systemMemorySize { get { return 4096; } }
	}

	public sealed class AudioClip : Object
	{
		public delegate void PCMReaderCallback(float[] data);
		public delegate void PCMSetPositionCallback(int position);
		internal AudioClip() { }
		public float length { get; internal set; }
	}

	// Nothing is heard: a non-looping clip counts as playing for its length.
	public sealed class AudioSource : Behaviour
	{
		[field: SerializeField] public AudioClip clip { get; set; }
		[field: SerializeField] public float volume { get; set; } = 1f;
		[field: SerializeField] public bool loop { get; set; }
		double m_Until = double.NegativeInfinity;
		public bool isPlaying { get { return loop ? m_Until > double.NegativeInfinity : Time.s_Unscaled < m_Until; } }
		public void Play() { m_Until = Time.s_Unscaled + (clip == null ? 0f : clip.length); }
		/// <summary>
		/// The delay is ignored, so playback starts at once, while Unity waits the given number of
		/// samples.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void Stop() { m_Until = double.NegativeInfinity; }
		/// <summary>
		/// Acts as Stop here, so the clip's position is lost, while Unity keeps it for UnPause to
		/// resume.
		/// </summary>
		public void Pause() { Stop(); }
	}
}
