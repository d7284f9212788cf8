// Stand-in for UnityEngine.WWW and WWWForm: file:// and jar:file:// URLs read from disk, http(s):// fetched on a background thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public sealed class WWW : CustomYieldInstruction, IDisposable
	{
		volatile bool m_Done;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		HttpWebRequest m_Request;

		// Host API, not Unity API (a device's network setting): a URL that starts with a key is fetched from its value instead.
		public static readonly Dictionary<string, string> Redirects = new Dictionary<string, string>();

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			foreach (var r in Redirects)
				if (url.StartsWith(r.Key, StringComparison.OrdinalIgnoreCase)) { url = r.Value + url.Substring(r.Key.Length); break; }
			if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				try { m_Request = (HttpWebRequest)WebRequest.Create(url); }
				catch (Exception e) { Finish(null, e.Message); return; }
				new Thread(() => Fetch(form)) { IsBackground = true }.Start();
				return;
			}
			// jar:file://<dataPath>!/assets/x (inside an APK) is read from <dataPath>/assets/x.
			var path = url.StartsWith("jar:") ? url.Substring(4) : url;
			if (!path.StartsWith("file://")) { Finish(null, "<url> malformed"); return; }
			path = Uri.UnescapeDataString(path.Substring(7)).Replace("!/", "/");
			try { Finish(File.ReadAllBytes(path), null); }
			catch (Exception) { Finish(null, "Couldn't open file " + path); }
		}

		void Fetch(WWWForm form)
		{
			try
			{
				if (form != null)
				{
					var data = form.data;
					m_Request.Method = "POST";
					foreach (var h in form.headers) if (h.Key == "Content-Type") m_Request.ContentType = h.Value; else m_Request.Headers[h.Key] = h.Value;
					m_Request.ContentLength = data.Length;
					using (var s = m_Request.GetRequestStream()) s.Write(data, 0, data.Length);
				}
				using (var r = (HttpWebResponse)m_Request.GetResponse()) Finish(Read(r), null);
			}
			catch (WebException e) when (e.Response is HttpWebResponse r)
			{
				using (r) Finish(Read(r), (int)r.StatusCode + " " + r.StatusDescription);
			}
			catch (Exception e) { Finish(null, e.Message); }
		}
		static byte[] Read(WebResponse r)
		{
			var ms = new MemoryStream();
			using (var s = r.GetResponseStream()) s.CopyTo(ms);
			return ms.ToArray();
		}
		void Finish(byte[] bytes, string error)
		{
			m_Bytes = bytes ?? new byte[0];
			m_Error = error;
			m_Done = true;
		}

		public string url { get; }
		public bool isDone { get { return m_Done; } }
		/// <summary>
		/// Only 0 or 1 in this stub, while Unity's WWW reports the fraction downloaded so far.
		/// </summary>
		public float progress { get { return m_Done ? 1f : 0f; } }
		public override bool keepWaiting { get { return !m_Done; } }
		// null until done, and null on success.
		public string error { get { return m_Done ? m_Error : null; } }
		public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
		public string text
		{
			get { var b = bytes; int bom = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0; return Encoding.UTF8.GetString(b, bom, b.Length - bom); }
		}
		public void Dispose() { if (!m_Done) m_Request?.Abort(); }
	}

	// Fields sent url-encoded (application/x-www-form-urlencoded).
	public sealed class WWWForm
	{
		readonly StringBuilder m_Data = new StringBuilder();
		public void AddField(string fieldName, string value)
		{
			if (m_Data.Length > 0) m_Data.Append('&');
			m_Data.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
		}
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public byte[] data { get { return Encoding.UTF8.GetBytes(m_Data.ToString()); } }
		public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
	}
}
