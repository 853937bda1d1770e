using UnityEngine;

/// <summary>
/// Saved settings; each is on until it is turned off.
/// </summary>
public class GameSetting : ScriptableObject
{
	public bool SoundOn
	{
		get
		{
			return PlayerPrefs.GetInt("SoundOn", 1) == 1;
		}
	}

	public bool MusicOn
	{
		get
		{
			return PlayerPrefs.GetInt("MusicOn", 1) == 1;
		}
	}

	public bool VibrateOn
	{
		get
		{
			return PlayerPrefs.GetInt("VibrateOn", 1) == 1;
		}
	}
}
