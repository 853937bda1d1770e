using System;
using UnityEngine;
using Xunit;

public class QuestBoardTests : Scene
{
	[Fact]
	public void BoardShowsTotalsAndQuestsAndPaysAFinishedQuestOnce()
	{
		PlayerPrefs.SetInt("TotalCoin", 40);
		PlayerPrefs.SetInt("CreepKilledNumber", 3);
		PlayerPrefs.SetInt("UseSpinNumber", 3);
		string shown = this.Run("open quests", "wait 0.2");
		RewardController board = Find<RewardController>();
		Assert.Contains("RewardController.textTotalCoin: 40", shown);
		Assert.Contains("RewardController.textSword: 5/5", shown);
		Assert.Contains("Quest0.questContent: Kill creeps (3/10)", shown);
		Assert.Contains("Quest3.questContent: Use the lucky spin (3/3)", shown);
		Assert.Same(board.killCreep, board.listQuest[0].questIcon.sprite);
		Assert.Same(board.gemSprite, board.listQuest[0].rewardIcon.sprite);
		Assert.Same(board.swordSprite, board.listQuest[3].rewardIcon.sprite);
		Assert.True(board.listQuest[0].buttonNotFinished.activeSelf);
		Assert.False(board.listQuest[0].buttonGetReward.enabled);
		Assert.False(board.listQuest[3].buttonNotFinished.activeSelf);
		Assert.True(board.listQuest[3].buttonGetReward.enabled);

		Assert.Contains("RewardController.textSword: 7/5", this.Run("RewardController.GetReward 3"));
		Assert.True(this.play.questData.listQuest[3].GotReward);
		Assert.False(board.listQuest[3].buttonGetReward.gameObject.activeSelf);
		this.Run("open quests", "wait 0.2");
		Assert.False(Find<RewardController>().listQuest[3].buttonGetReward.gameObject.activeSelf);
		Assert.Equal(7, this.play.gameData.CurrentSword);
	}

	[Fact]
	public void EachRewardTypeIsPaidToItsTotal()
	{
		this.play.heroStaff.CurrentExp = 150;
		this.Run("open quests", "RewardController.GetReward 0", "RewardController.GetReward 1", "RewardController.GetReward 2");
		Assert.Equal(5, this.play.gameData.TotalGem);
		Assert.Equal(500, this.play.gameData.TotalCoin);
		Assert.Equal(2, this.play.heroStaff.Level);
		Assert.Equal(50, this.play.heroStaff.CurrentExp);
		this.Run("RewardController.GetReward 5");
		Assert.Equal(15, this.play.gameData.TotalGem);
	}

	[Fact]
	public void QuestsAreFinishedByTheirOwnProgressButNotTheBoss()
	{
		this.play.heroStaff.Level = 5;
		this.play.heroStaff.ArmorSetLevel = 1;
		PlayerPrefs.SetInt("SkillLearnedNumber", 1);
		this.Run("open quests", "wait 0.2");
		Assert.Equal(new[] { false, false, true, false, true, false }, this.play.questData.listQuest.ConvertAll(q => q.Finished).ToArray());
	}

	[Fact]
	public void BoardLeavesForTheConvertorTheMapAndHelp()
	{
		Application.loadedLevel = 4;
		Assert.Contains("LoadLevel 7", this.Run("open quests", "RewardController.ToConvertor"));
		Assert.Equal(4, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(DateTime.Now.Year, PlayerPrefs.GetInt("YearSaved", 0));
		Assert.Contains("LoadLevel 1", this.Run("open quests", "RewardController.BackToSelectMap"));
		Assert.Contains("LoadLevel 8", this.Run("open quests", "RewardController.ToHelp"));
	}

	[Fact]
	public void SwordTimerCountsDownAndAddsASwordUpToTheCap()
	{
		PlayerPrefs.SetInt("CurrentSword", 4);
		PlayerPrefs.SetInt("SwordTimer", 2);
		Assert.Contains("RewardController.textTimer: 00:01", this.Run("open quests"));
		Assert.Contains("RewardController.textTimer: 00:00", this.Run("wait 1"));
		string shown = this.Run("wait 1");
		Assert.Contains("RewardController.textSword: 5/5", shown);
		Assert.Contains("RewardController.textTimer: 05:00", shown);
		this.play.gameData.SwordTimer = 0;
		Assert.Contains("RewardController.textSword: 5/5", this.Run("wait 1"));
		Assert.Equal(5, this.play.gameData.CurrentSword);
	}

	[Fact]
	public void SwordsEarnedWhileAwayAreAddedOnOpening()
	{
		PlayerPrefs.SetInt("CurrentSword", 0);
		PlayerPrefs.SetInt("SwordTimer", 100);
		this.play.gameData.SavedLastTime(DateTime.Now.AddSeconds(-1000));
		this.Run("open quests");
		Assert.Equal(4, this.play.gameData.CurrentSword);
		Assert.Equal(299, this.play.gameData.SwordTimer);

		Engine.Clear();
		PlayerPrefs.SetInt("CurrentSword", 3);
		this.play.gameData.SavedLastTime(DateTime.Now.AddSeconds(-1000));
		this.Run("open quests");
		Assert.Equal(5, this.play.gameData.CurrentSword);

		Engine.Clear();
		PlayerPrefs.SetInt("SwordTimer", 100);
		this.play.gameData.SavedLastTime(DateTime.Now.AddSeconds(-50));
		this.Run("open quests");
		Assert.Equal(5, this.play.gameData.CurrentSword);
		Assert.Equal(49, this.play.gameData.SwordTimer);
	}
}
