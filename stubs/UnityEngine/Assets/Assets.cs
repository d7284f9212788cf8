// Stand-in for UnityEngine.TextAsset, Resources, AssetBundle and AssetBundleManifest: bundles are zip files, Resources a folder (format: stubs/UnityEngine/README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;
		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
		public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }
		public string text
		{
			get { int bom = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0; return Encoding.UTF8.GetString(m_Bytes, bom, m_Bytes.Length - bom); }
		}
		public override string ToString() { return text; }
	}

	// Resources.Load("a/b") loads the file <Application.dataPath>/Resources/a/b.<any extension>.
	public sealed class Resources
	{
		static AssetStore s_Store;
		static string s_Root;
		static string Root { get { return Application.dataPath + "/Resources/"; } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (s_Store == null || s_Root != Root) { s_Root = Root; s_Store = new AssetStore(n => File.Exists(s_Root + n) ? File.ReadAllBytes(s_Root + n) : null); }
			var dir = Path.GetDirectoryName(s_Root + path);
			if (!Directory.Exists(dir)) return null;
			foreach (var f in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
			{
				var o = s_Store.Load(f.Substring(s_Root.Length).Replace('\\', '/'), systemTypeInstance);
				if (o != null) return o;
			}
			return null;
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }
	}

	// A zip whose entry names are the asset names; a path "<x>!assets/<y>" (inside an APK) is read from "<x>/assets/<y>".
	public sealed class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>();
		readonly List<string> m_Names = new List<string>();
		AssetStore m_Store;

		AssetBundle() { }
		public static AssetBundle CreateFromFile(string path)
		{
			int apk = path.IndexOf("!assets/", StringComparison.Ordinal);
			if (apk >= 0) path = path.Substring(0, apk) + "/assets/" + path.Substring(apk + 8);
			if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
			var b = new AssetBundle { name = Path.GetFileName(path) };
			using (var zip = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
				foreach (var e in zip.Entries)
				{
					if (e.FullName.EndsWith("/")) continue;
					var ms = new MemoryStream();
					using (var s = e.Open()) s.CopyTo(ms);
					var key = e.FullName.Replace('\\', '/').ToLowerInvariant();
					if (!b.m_Entries.ContainsKey(key)) b.m_Names.Add(key);
					b.m_Entries[key] = ms.ToArray();
				}
			b.m_Store = new AssetStore(n => n != null && b.m_Entries.TryGetValue(n.ToLowerInvariant(), out var d) ? d : null);
			return b;
		}

		// Full entry name, or the file name alone, with or without extension.
		string Find(string name)
		{
			name = name.ToLowerInvariant();
			if (m_Entries.ContainsKey(name)) return name;
			return m_Names.Find(n => Path.GetFileName(n) == name || Path.GetFileNameWithoutExtension(n) == name);
		}
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type)
		{
			var entry = m_Store == null ? null : Find(name);
			return entry == null ? null : m_Store.Load(entry, type);
		}
		public string[] GetAllAssetNames() { return m_Names.ToArray(); }
		// Same order as GetAllAssetNames; null where an entry gives no asset.
		public Object[] LoadAllAssets() { return m_Names.ConvertAll(n => m_Store.Load(n, typeof(Object))).ToArray(); }
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) m_Store?.Unload();
			m_Store = null;
			m_Entries.Clear();
			m_Names.Clear();
			DestroyImmediate(this);
		}
	}

	// Text: one line per bundle, "name: dependency dependency ..." (direct dependencies; ',' or spaces between them).
	public sealed class AssetBundleManifest : Object
	{
		readonly Dictionary<string, string[]> m_Deps = new Dictionary<string, string[]>();
		readonly List<string> m_Bundles = new List<string>();

		internal AssetBundleManifest(string text)
		{
			foreach (var raw in text.Split('\n'))
			{
				var line = raw.Trim();
				int colon = line.IndexOf(':');
				if (line.Length == 0 || line.StartsWith("//")) continue;
				var bundle = (colon < 0 ? line : line.Substring(0, colon)).Trim();
				if (!m_Deps.ContainsKey(bundle)) m_Bundles.Add(bundle);
				m_Deps[bundle] = colon < 0 ? new string[0] : line.Substring(colon + 1).Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			}
		}
		public string[] GetAllAssetBundles() { return m_Bundles.ToArray(); }
		// Direct and indirect dependencies, nearest first.
		public string[] GetAllDependencies(string assetBundleName)
		{
			var all = new List<string>();
			for (int i = -1; i < all.Count; i++)
				foreach (var d in m_Deps.TryGetValue(i < 0 ? assetBundleName : all[i], out var direct) ? direct : new string[0])
					if (d != assetBundleName && !all.Contains(d)) all.Add(d);
			return all.ToArray();
		}
	}
}
