// Stand-in for the game's web server, the pages that WebDatabase.WebCall posts its forms to
// (load, save, name check, sign up, scores, friends), and for the media host that serves
// MusicPlayer's play list and tracks and PictureVideoPlayer's picture clips. HTTP on 127.0.0.1;
// accounts, saved games, scores and friends live in memory. The base URL, page names and salt are
// the strings of the game's Missions/MissionInfo (index 0 base URL, 2 salt, 1 and 3..10 pages).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

public class GameServer : IDisposable
{
	/// <summary>The music play list: file|description, lines split by &lt;br&gt;, \n in the text.</summary>
	public static readonly string[] Tracks = { "downhill_1|Placeholder track one\\nsilence", "downhill_2|Placeholder track two", "downhill_3|Placeholder track three" };
	public const float TrackSeconds = 2f;

	class Account { public string PassHash, Email, SavedGame = string.Empty; public List<string> Friends = new List<string>(); }
	class Score { public string Name; public int Value; public DateTime Time; }

	readonly HttpListener m_listener = new HttpListener();
	readonly Dictionary<string, int> m_pages = new Dictionary<string, int>();
	readonly string m_salt;
	readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
	readonly Dictionary<string, List<Score>> m_tables = new Dictionary<string, List<Score>>();
	public readonly string Url;

	/// <summary>Starts serving on 127.0.0.1:port (0 takes a free port).</summary>
	public GameServer(string[] missionInfo, int port)
	{
		m_salt = missionInfo[2];
		for (int i = 1; i < missionInfo.Length; i++)
			if (i != 2) m_pages[Normal(new Uri(missionInfo[0] + missionInfo[i]).AbsolutePath)] = i;
		if (port == 0)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		Url = "http://127.0.0.1:" + port;
		m_listener.Prefixes.Add(Url + "/");
		m_listener.Start();
		Thread t = new Thread(Serve);
		t.IsBackground = true;
		t.Start();
	}

	public void Dispose() { m_listener.Close(); }

	static string Normal(string path) { return string.Join("/", path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries)); }

	void Serve()
	{
		while (true)
		{
			HttpListenerContext c;
			try { c = m_listener.GetContext(); }
			catch (Exception) { return; }
			try { Handle(c); }
			catch (Exception) { }
			c.Response.Close();
		}
	}

	void Handle(HttpListenerContext c)
	{
		string path = Normal(Uri.UnescapeDataString(c.Request.Url.AbsolutePath));
		byte[] body = null;
		string type = "text/plain";
		int page;
		if (m_pages.TryGetValue(path, out page))
		{
			string form = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
			string answer;
			lock (m_accounts)
			{
				try { answer = Answer(page, Fields(form)); }
				catch (Exception) { answer = "FAILED"; }
			}
			body = Encoding.UTF8.GetBytes(answer);
		}
		else if (path == "Music/playlist.txt") body = Encoding.UTF8.GetBytes(string.Join("<br>", Tracks));
		else if (path.StartsWith("Music/") && path.EndsWith(".wav") && Array.Exists(Tracks, delegate(string t) { return t.StartsWith(path.Substring(6, path.Length - 10) + "|"); }))
		{
			body = SilentWav(TrackSeconds);
			type = "audio/wav";
		}
		else if (path.StartsWith("GameVideos/") && path.EndsWith(".jpg") && path.Split('/').Length == 3)
		{
			body = GrayJpeg(16, 8);
			type = "image/jpeg";
		}
		if (body == null)
		{
			c.Response.StatusCode = 404;
			return;
		}
		c.Response.ContentType = type;
		c.Response.ContentLength64 = body.Length;
		c.Response.OutputStream.Write(body, 0, body.Length);
	}

	static Dictionary<string, string> Fields(string form)
	{
		Dictionary<string, string> f = new Dictionary<string, string>();
		foreach (string pair in form.Split('&'))
		{
			int eq = pair.IndexOf('=');
			if (eq > 0) f[Unescape(pair.Substring(0, eq))] = Unescape(pair.Substring(eq + 1));
		}
		return f;
	}
	static string Unescape(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }

	/// <summary>The page's answer, in the form its caller in the game parses.</summary>
	string Answer(int page, Dictionary<string, string> f)
	{
		string name = f["name"];
		Account a;
		m_accounts.TryGetValue(name, out a);
		if (page == 4) return a == null ? "OK" : "ERROR: NAME TAKEN";
		if (page == 5)
		{
			if (a != null) return "ERROR: NAME TAKEN";
			a = new Account();
			a.PassHash = f["pass_hash"];
			a.Email = f["email"];
			m_accounts[name] = a;
			return "OK";
		}
		if (a == null) return "ERROR: ACCOUNT NOT FOUND";
		if (a.PassHash != f["pass_hash"]) return "ERROR: WRONG PASSWORD";
		switch (page)
		{
			case 1: return Sha1(a.SavedGame + m_salt) + ";" + a.SavedGame;
			case 3:
				a.SavedGame = f["saved_game"];
				return "OK";
			case 6: return Submit(name, f["table_name"], int.Parse(f["score"]));
			case 7: return Scores(name, a, f["table_name"]);
			case 8: return string.Join("#", a.Friends);
			case 9:
				string friend = f["saved_game"];
				if (!m_accounts.ContainsKey(friend)) return "ERROR: NOT FOUND";
				if (!a.Friends.Contains(friend)) a.Friends.Add(friend);
				return "OK";
			case 10: return a.Friends.Remove(f["saved_game"]) ? "OK" : "ERROR: NOT FOUND";
		}
		return "FAILED";
	}

	/// <summary>As WebDatabase.GetSHA1Hash: lower-case hex of the SHA1 of the ASCII bytes.</summary>
	static string Sha1(string text)
	{
		return Convert.ToHexString(SHA1.HashData(Encoding.ASCII.GetBytes(text))).ToLowerInvariant();
	}

	/// <summary>Race tables hold times: lower is better. Every other table: higher is better.</summary>
	static bool Better(string table, int x, int y) { return table.EndsWith("Race") ? x < y : x > y; }

	string Submit(string name, string table, int score)
	{
		List<Score> list;
		if (!m_tables.TryGetValue(table, out list)) m_tables[table] = list = new List<Score>();
		bool record = true;
		foreach (Score s in list)
			if (s.Name == name && !Better(table, score, s.Value)) record = false;
		Score n = new Score();
		n.Name = name;
		n.Value = score;
		n.Time = DateTime.UtcNow;
		list.Add(n);
		return record ? "NEW RECORD" : "OK";
	}

	/// <summary>
	/// s0#s1#s2#s3#r0#r1#r2#r3#r4;friends;24h;week;month;all time: the player's best of all time,
	/// 24 hours, week and month, the zero-based ranks among friends, 24h, week, month and all time,
	/// then each tab's best ten as name#score#... (the friends tab holds the player and the friends,
	/// and is empty without friends).
	/// </summary>
	string Scores(string name, Account a, string table)
	{
		List<Score> list;
		if (!m_tables.TryGetValue(table, out list)) list = new List<Score>();
		DateTime now = DateTime.UtcNow;
		List<string> friends = new List<string>(a.Friends);
		friends.Add(name);
		object[] tabs = { friends, now.AddDays(-1), now.AddDays(-7), now.AddDays(-30), DateTime.MinValue };
		string[] scores = new string[4], ranks = new string[5], lists = new string[5];
		for (int t = 0; t < 5; t++)
		{
			List<KeyValuePair<string, int>> best = new List<KeyValuePair<string, int>>();
			foreach (Score s in list)
			{
				if (t == 0 ? !friends.Contains(s.Name) : s.Time < (DateTime)tabs[t]) continue;
				int i = best.FindIndex(delegate(KeyValuePair<string, int> b) { return b.Key == s.Name; });
				if (i < 0) best.Add(new KeyValuePair<string, int>(s.Name, s.Value));
				else if (Better(table, s.Value, best[i].Value)) best[i] = new KeyValuePair<string, int>(s.Name, s.Value);
			}
			best.Sort(delegate(KeyValuePair<string, int> x, KeyValuePair<string, int> y) { return Better(table, x.Value, y.Value) ? -1 : Better(table, y.Value, x.Value) ? 1 : 0; });
			int own = best.FindIndex(delegate(KeyValuePair<string, int> b) { return b.Key == name; });
			int rank = 0;
			foreach (KeyValuePair<string, int> b in best)
				if (own < 0 || Better(table, b.Value, best[own].Value)) rank++;
			ranks[t] = rank.ToString();
			if (t > 0) scores[t == 4 ? 0 : t] = own < 0 ? "0" : best[own].Value.ToString();
			List<string> rows = new List<string>();
			if (t > 0 || a.Friends.Count > 0)
				for (int i = 0; i < best.Count && i < 10; i++) { rows.Add(best[i].Key); rows.Add(best[i].Value.ToString()); }
			lists[t] = string.Join("#", rows);
		}
		return string.Join("#", scores) + "#" + string.Join("#", ranks) + ";" + string.Join(";", lists);
	}

	/// <summary>A silent 8 kHz, 8-bit mono WAV file.</summary>
	static byte[] SilentWav(float seconds)
	{
		int n = (int)(8000 * seconds);
		MemoryStream m = new MemoryStream();
		BinaryWriter w = new BinaryWriter(m);
		w.Write(Encoding.ASCII.GetBytes("RIFF"));
		w.Write(36 + n);
		w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
		w.Write(16);
		w.Write((short)1);
		w.Write((short)1);
		w.Write(8000);
		w.Write(8000);
		w.Write((short)1);
		w.Write((short)8);
		w.Write(Encoding.ASCII.GetBytes("data"));
		w.Write(n);
		for (int i = 0; i < n; i++) w.Write((byte)128);
		return m.ToArray();
	}

	/// <summary>A valid baseline JPEG of a flat grey picture: every 8x8 block codes DC 0 and end-of-block.</summary>
	static byte[] GrayJpeg(int width, int height)
	{
		List<byte> j = new List<byte> { 0xFF, 0xD8, 0xFF, 0xDB, 0, 67, 0 };
		for (int i = 0; i < 64; i++) j.Add(1);
		j.AddRange(new byte[] { 0xFF, 0xC0, 0, 11, 8, (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 1, 1, 0x11, 0 });
		foreach (byte table in new byte[] { 0x00, 0x10 })
		{
			j.AddRange(new byte[] { 0xFF, 0xC4, 0, 20, table, 1 });
			for (int i = 1; i < 16; i++) j.Add(0);
			j.Add(0);
		}
		j.AddRange(new byte[] { 0xFF, 0xDA, 0, 8, 1, 1, 0x00, 0, 63, 0 });
		int bits = 2 * ((width + 7) / 8) * ((height + 7) / 8);
		for (int b = 0; b < bits; b += 8) j.Add((byte)(bits - b >= 8 ? 0 : 0xFF >> (bits - b)));
		j.AddRange(new byte[] { 0xFF, 0xD9 });
		return j.ToArray();
	}
}
