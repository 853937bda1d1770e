/*
 * Holds the player's coins, gems, sword stock, sword timer and last saved time. maxSword and
 * swordRegenTime come from the asset's serialized data and are read-only. Everything else lives in
 * PlayerPrefs, so it survives between runs and is shared by every GameData instance. Each getter
 * returns its default until its key is first set.
 */
using System;
using UnityEngine;

public class GameData : ScriptableObject
{
	[SerializeField] private int maxSword;
	[SerializeField] private int swordRegenTime;

	public int TotalCoin
	{
		get
		{
			return PlayerPrefs.GetInt("TotalCoin", 0);
		}
		set
		{
			PlayerPrefs.SetInt("TotalCoin", value);
		}
	}

	public int TotalGem
	{
		get
		{
			return PlayerPrefs.GetInt("TotalGem", 0);
		}
		set
		{
			PlayerPrefs.SetInt("TotalGem", value);
		}
	}

	public int CurrentSword
	{
		get
		{
			// Until saved, the stock reads as full; for example, maxSword 5 gives CurrentSword 5.
			return PlayerPrefs.GetInt("CurrentSword", maxSword);
		}
		set
		{
			PlayerPrefs.SetInt("CurrentSword", value);
		}
	}

	public int MaxSword
	{
		get
		{
			return maxSword;
		}
	}

	public int SwordRegenTime
	{
		get
		{
			return swordRegenTime;
		}
	}

	public int SwordTimer
	{
		get
		{
			// Until saved, a full regeneration period remains.
			return PlayerPrefs.GetInt("SwordTimer", swordRegenTime);
		}
		set
		{
			PlayerPrefs.SetInt("SwordTimer", value);
		}
	}

	// Until a time has been saved, each part reads as now, so no time has passed.
	public int YearSaved
	{
		get
		{
			return PlayerPrefs.GetInt("YearSaved", DateTime.Now.Year);
		}
	}

	public int MonthSaved
	{
		get
		{
			return PlayerPrefs.GetInt("MonthSaved", DateTime.Now.Month);
		}
	}

	public int DaySaved
	{
		get
		{
			return PlayerPrefs.GetInt("DaySaved", DateTime.Now.Day);
		}
	}

	public int HourSaved
	{
		get
		{
			return PlayerPrefs.GetInt("HourSaved", DateTime.Now.Hour);
		}
	}

	public int MinuteSaved
	{
		get
		{
			return PlayerPrefs.GetInt("MinuteSaved", DateTime.Now.Minute);
		}
	}

	public int SecondSaved
	{
		get
		{
			return PlayerPrefs.GetInt("SecondSaved", DateTime.Now.Second);
		}
	}

	/// <summary>
	/// Each part is stored as its own int and read back by the Saved getters; only whole seconds
	/// are kept.
	/// </summary>
	public void SavedLastTime(DateTime time)
	{
		PlayerPrefs.SetInt("YearSaved", time.Year);
		PlayerPrefs.SetInt("MonthSaved", time.Month);
		PlayerPrefs.SetInt("DaySaved", time.Day);
		PlayerPrefs.SetInt("HourSaved", time.Hour);
		PlayerPrefs.SetInt("MinuteSaved", time.Minute);
		PlayerPrefs.SetInt("SecondSaved", time.Second);
	}
}
