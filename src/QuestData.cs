/*
 * Describes the quests. Each QuestElement has a type, a target and a reward, and keeps its
 * finished and claimed flags in PlayerPrefs. QuestData holds the list and reads the progress
 * counters from PlayerPrefs. Through a coroutine, it marks each quest finished once its counter
 * reaches the target. heroStaff must be set before level or upgrade quests are checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum QuestType
{
	KILLCREEP,
	KILLBOSS,
	UPLEVEL,
	USESPIN,
	UPGRADEHERO,
	LEARNSKILL
}

public enum RewardType
{
	GEM,
	COIN,
	EXP,
	SWORD
}

[Serializable]
public class QuestElement
{
	public string content;
	public QuestType questType;
	public int questTarget;
	public RewardType rewardType;
	public int RewardValue;

	// Saved per quest under its content.
	public bool Finished
	{
		// Keyed by the content text, so two quests with the same text share both flags.
		get
		{
			return PlayerPrefs.GetInt(content + "Finished", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt(content + "Finished", value ? 1 : 0);
		}
	}

	public bool GotReward
	{
		get
		{
			return PlayerPrefs.GetInt(content + "GotReward", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt(content + "GotReward", value ? 1 : 0);
		}
	}
}

public class QuestData : ScriptableObject
{
	public List<QuestElement> listQuest = new List<QuestElement>();

	public HeroStaff heroStaff;

	public int CreepKilledNumber
	{
		get
		{
			// Read-only here; each counter reads 0 until its key is saved.
			return PlayerPrefs.GetInt("CreepKilledNumber", 0);
		}
	}

	public int UseSpinNumber
	{
		get
		{
			return PlayerPrefs.GetInt("UseSpinNumber", 0);
		}
	}

	public int SkillLearnedNumber
	{
		get
		{
			return PlayerPrefs.GetInt("SkillLearnedNumber", 0);
		}
	}

	/// <summary>
	/// Checks one quest a frame. A boss quest is finished by the boss fight, not here.
	/// </summary>
	public IEnumerator CheckForHasQuestFinished()
	{
		foreach (QuestElement quest in listQuest)
		{
			int progress = 0;
			switch (quest.questType)
			{
				case QuestType.KILLCREEP:
					progress = CreepKilledNumber;
					break;
				case QuestType.UPLEVEL:
					// Reads heroStaff, so the coroutine throws here if it was never assigned.
					progress = heroStaff.Level;
					break;
				case QuestType.USESPIN:
					progress = UseSpinNumber;
					break;
				case QuestType.UPGRADEHERO:
					progress = heroStaff.ArmorSetLevel;
					break;
				case QuestType.LEARNSKILL:
					progress = SkillLearnedNumber;
					break;
			}
			// For example, a KILLCREEP quest with target 10 and 12 creeps killed is marked
			// finished; Finished is never cleared here.
			if (quest.questType != QuestType.KILLBOSS && progress >= quest.questTarget)
			{
				quest.Finished = true;
			}
			// The coroutine ends after the last quest, so it must be started again to check once
			// more.
			yield return null;
		}
	}
}
