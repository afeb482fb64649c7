// Stand-in for Unity's WWW and WWWForm: real HTTP. The setting UNITY_WWW_HOST (for example
// http://127.0.0.1:8080) sends every request to that host instead of the one in its URL, path
// kept. A request made in one frame is complete in the next, so runs repeat exactly.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW
	{
		static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		static List<WWW> s_pending = new List<WWW>();
		readonly Task m_task;
		readonly int m_frame;
		byte[] m_bytes = new byte[0];
		string m_error;
		Texture2D m_texture;
		AudioClip m_clip;
		public string url;

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			m_frame = Time.frameCount;
			string target = Redirect(url);
			HttpContent content = form != null ? new FormUrlEncodedContent(form.m_fields) : null;
			m_task = Fetch(target, content);
			s_pending.Add(this);
		}

		internal static string Redirect(string url)
		{
			string host = Environment.GetEnvironmentVariable("UNITY_WWW_HOST");
			if (string.IsNullOrEmpty(host)) return url;
			Uri u;
			if (!Uri.TryCreate(url, UriKind.Absolute, out u)) return url;
			return host.TrimEnd('/') + u.PathAndQuery;
		}

		async Task Fetch(string target, HttpContent content)
		{
			try
			{
				HttpResponseMessage r = content != null ? await s_client.PostAsync(target, content).ConfigureAwait(false) : await s_client.GetAsync(target).ConfigureAwait(false);
				m_bytes = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				if (!r.IsSuccessStatusCode) m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e)
			{
				m_error = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
		}

		/// <summary>Waits for the requests of earlier frames, so each is done in the frame after it was made.</summary>
		internal static void WaitPending()
		{
			foreach (WWW w in s_pending.ToArray()) { try { w.m_task.Wait(TimeSpan.FromSeconds(15)); } catch (Exception) { } }
			s_pending.RemoveAll(delegate(WWW w) { return w.m_task.IsCompleted; });
		}

		public bool isDone { get { return m_task.IsCompleted && Time.frameCount > m_frame; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return isDone ? m_error : null; } }
		public string text { get { return isDone ? Encoding.UTF8.GetString(m_bytes) : string.Empty; } }
		public Texture2D texture
		{
			get
			{
				if (m_texture == null && isDone) m_texture = Texture2D.FromBytes(url, m_bytes);
				return m_texture ?? new Texture2D(8, 8);
			}
		}
		public AudioClip GetAudioClip(bool threeD, bool stream)
		{
			if (m_clip == null && isDone) m_clip = AudioClip.FromBytes(url, m_bytes);
			return m_clip;
		}
	}
}
