using UnityEngine;

/// <summary>
/// Addresses of the music player's play list and tracks.
/// </summary>
public static class Urls
{
	public const string MUSIC_PLAYLIST_URL = "http://media.example/Music/playlist.txt";
	public const string MUSIC_URL = "http://media.example/Music/";
	public const string MUSIC_EXTENSION = ".wav";
}
