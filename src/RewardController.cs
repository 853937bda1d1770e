/*
 * Drives the quest and sword screen. It first works out how many swords regenerated since the time
 * saved when the screen last closed. A once-per-second countdown then adds a sword each cycle up
 * to MaxSword, and the quest rows are filled with progress text. Claiming a quest credits its
 * reward to the shared game or hero data, refreshes the totals and rechecks quest completion.
 * OnDestroy saves the current time so the next Awake can count the seconds that passed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;

public class RewardController : MonoBehaviour 
{
	public QuestData questData;

	public GameData gameData;

	public HeroStaff heroStaff;

	public Sprite killBoss;

	public Sprite killCreep;

	public Sprite upLevel;

	public Sprite useSpin;

	public Sprite upgradeHero;

	public Sprite learnSkill;

	[Header("UI Sword Frame")]
	public Text textSword;

	public Text textTimer;

	[Header("UI Total Coin")]
	public Text textTotalCoin;

	[Header("UI Total Gem")]
	public Text textTotalGem;

	public Sprite coinSprite;

	public Sprite gemSprite;

	public Sprite swordSprite;

	public Sprite expSprite;

	[Header("Quest List")]
	public List<QuestItem> listQuest = new List<QuestItem>();

	private void Awake()
	{
		// GetSystemTime must run before SwordTimer starts. The coroutine's first tick runs at once
		// and should use the timer already adjusted for time away.
		base.StartCoroutine(questData.CheckForHasQuestFinished());
		base.StartCoroutine(UpdateQuestView());
		GetSystemTime();
		base.StartCoroutine(SwordTimer());
		ShowInfo();
	}

	public void GetSystemTime()
	{
		DateTime savedTime = new DateTime(this.gameData.YearSaved, this.gameData.MonthSaved, this.gameData.DaySaved, this.gameData.HourSaved, this.gameData.MinuteSaved, this.gameData.SecondSaved);
		TimeSpan timeSpan = DateTime.Now.Subtract(savedTime);
		// Example: with timer 30, regen 60 and 150 seconds away, (150 - 30) / 60 + 1 = 3 swords
		// are added, capped at MaxSword, and the timer becomes 60 - (120 % 60) = 60. With only 10
		// seconds away the else branch leaves 20.
		if (timeSpan.TotalSeconds > this.gameData.SwordTimer)
		{
			// At or above MaxSword no swords are added, but the timer is still realigned below.
			if (this.gameData.CurrentSword < this.gameData.MaxSword)
			{
				this.gameData.CurrentSword += (int)(timeSpan.TotalSeconds - this.gameData.SwordTimer) / this.gameData.SwordRegenTime + 1;
				if (this.gameData.CurrentSword > this.gameData.MaxSword)
				{
					this.gameData.CurrentSword = this.gameData.MaxSword;
				}
			}
			this.gameData.SwordTimer = this.gameData.SwordRegenTime - ((int)timeSpan.TotalSeconds - this.gameData.SwordTimer) % this.gameData.SwordRegenTime;
		}
		else
		{
			this.gameData.SwordTimer -= (int)timeSpan.TotalSeconds;
		}
	}

	public void ShowInfo()
	{
		this.textTotalCoin.text = this.gameData.TotalCoin.ToString();
		this.textTotalGem.text = this.gameData.TotalGem.ToString();
		this.textSword.text = this.gameData.CurrentSword.ToString() + "/" + this.gameData.MaxSword.ToString();
	}

	private IEnumerator SwordTimer()
	{
		while (true)
		{
			// Counts down once per second. Below 0 the timer restarts at SwordRegenTime and adds
			// one sword while under the cap.
			this.gameData.SwordTimer--;
			if (this.gameData.SwordTimer < 0)
			{
				this.gameData.SwordTimer = this.gameData.SwordRegenTime;
				if (this.gameData.CurrentSword < this.gameData.MaxSword)
				{
					this.gameData.CurrentSword++;
				}
				this.textSword.text = this.gameData.CurrentSword.ToString() + "/" + this.gameData.MaxSword.ToString();
			}
			TimeSpan timeSpan = TimeSpan.FromSeconds(this.gameData.SwordTimer);
			// For spans under a day TimeSpan prints hh:mm:ss, so removing the first three
			// characters leaves mm:ss; 75 seconds gives 01:15.
			this.textTimer.text = timeSpan.ToString().Remove(0, 3);
			yield return new WaitForSeconds(1f);
		}
	}

	private void OnDestroy()
	{
		this.gameData.SavedLastTime(DateTime.Now);
	}

	public IEnumerator UpdateQuestView()
	{
		int i = 0;
		while (i < this.listQuest.Count)
		{
			QuestElement element = this.questData.listQuest[i];
			string questContent = string.Empty;
			// Progress shows as (current/target). A boss quest has no counter and shows 0/1 or 1/1
			// from Finished.
			switch (this.questData.listQuest[i].questType)
			{
			case QuestType.KILLCREEP:
				questContent = element.content + " (" + this.questData.CreepKilledNumber + "/" + this.questData.listQuest[i].questTarget + ")";
				break;
			case QuestType.KILLBOSS:
				if (!element.Finished)
				{
					questContent = element.content + " (0/1)";
				}
				else
				{
					questContent = element.content + " (1/1)";
				}
				break;
			case QuestType.UPLEVEL:
				questContent = element.content + " (" + this.heroStaff.Level + "/" + this.questData.listQuest[i].questTarget + ")";
				break;
			case QuestType.USESPIN:
				questContent = element.content + " (" + this.questData.UseSpinNumber + "/" + this.questData.listQuest[i].questTarget + ")";
				break;
			case QuestType.UPGRADEHERO:
				questContent = element.content + " (" + this.heroStaff.ArmorSetLevel + "/" + this.questData.listQuest[i].questTarget + ")";
				break;
			case QuestType.LEARNSKILL:
				questContent = element.content + " (" + this.questData.SkillLearnedNumber + "/" + this.questData.listQuest[i].questTarget + ")";
				break;
			}
			this.listQuest[i].UpdateQuestStatus(element.questType, questContent, element.rewardType, element.RewardValue, element.Finished, element.GotReward);
			// One row is filled per fixed update, spreading the work over several physics steps.
			yield return new WaitForFixedUpdate();
			i++;
		}
	}

	public void GetReward(int questID)
	{
		// questID indexes both the quest data and the row list, so the two lists must share the
		// same order.
		this.questData.listQuest[questID].GotReward = true;
		this.listQuest[questID].buttonGetReward.gameObject.SetActive(false);
		switch (this.questData.listQuest[questID].rewardType)
		{
		case RewardType.GEM:
			this.gameData.TotalGem += this.questData.listQuest[questID].RewardValue;
			break;
		case RewardType.COIN:
			this.gameData.TotalCoin += this.questData.listQuest[questID].RewardValue;
			break;
		case RewardType.EXP:
			this.heroStaff.CurrentExp += this.questData.listQuest[questID].RewardValue;
			// A single EditStaffOnLevelUp call is made once experience reaches LevelExp.
			if (this.heroStaff.CurrentExp >= this.heroStaff.LevelExp)
			{
				this.heroStaff.EditStaffOnLevelUp();
			}
			break;
		case RewardType.SWORD:
			this.gameData.CurrentSword += this.questData.listQuest[questID].RewardValue;
			break;
		}
		ShowInfo();
		base.StartCoroutine(this.questData.CheckForHasQuestFinished());
	}

	public void ToConvertor()
	{
		GC.Collect();
		// Stores the current scene index under LastScene before leaving for build index 7.
		PlayerPrefs.SetInt("LastScene", Application.loadedLevel);
		Application.LoadLevel(7);
	}

	public void BackToSelectMap()
	{
		GC.Collect();
		Application.LoadLevel(1);
	}

	public void ToHelp()
	{
		GC.Collect();
		Application.LoadLevel(8);
	}
}
