using UnityEngine;

/// <summary>
/// Sound settings kept in PlayerPrefs: 1 on, 0 off, on by default.
/// </summary>
public static class Constants {

	public static bool isMusicOn()
	{
		return PlayerPrefs.GetInt("Music", 1) == 1;
	}

	public static bool isAudioOn()
	{
		return PlayerPrefs.GetInt("Audio", 1) == 1;
	}
}
