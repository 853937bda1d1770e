/*
 * Drives examples/Play through Scene with typed commands and checks the printed text, PlayerPrefs
 * and found components for the loading, home, map and pop-up screens. Every test starts from
 * cleared prefs and objects, so it sets any prefs it needs before its first "open" command.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Scene
{
	[Fact]
	public void LoadingShowsOneTipThenLoadsLevelTwo()
	{
		string shown = this.Run("open loading");
		// Passes only if the whole output is exactly one line built from a listed tip.
		Assert.Contains(this.play.tipsAndTricks.listTipsAndTricks, tip => shown == "CanvasLoading.textTipsNTricks: " + tip.tipContent + "\n");
		// Together with the next wait, the level load must come after more than 0.4 and at most
		// 0.6 seconds of waiting.
		Assert.DoesNotContain("LoadLevelAsync", this.Run("wait 0.4"));
		Assert.Contains("LoadLevelAsync 2", this.Run("wait 0.2"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void HomeWipesANewPlayerAndSendsItToTheTutorial()
	{
		// With no FinishedTutorial pref, home treats the player as new and resets TotalCoin from
		// 500 to 0.
		PlayerPrefs.SetInt("TotalCoin", 500);
		string shown = this.Run("open home");
		Assert.Contains("LoadLevel 9", shown);
		Assert.Contains("G+ button hidden", shown);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoin"));
	}

	[Fact]
	public void HomeShowsTheSettingsAndTheButtons()
	{
		PlayerPrefs.SetInt("FinishedTutorial", 1);
		PlayerPrefs.SetInt("SoundOn", 0);
		PlayerPrefs.SetInt("VibrateOn", 0);
		string shown = this.Run("open home", "wait 0.02");
		Assert.DoesNotContain("LoadLevel", shown);
		Assert.Contains("G+ button shown at (35, 645)", shown);
		HomeController home = Find<HomeController>();
		// SoundOn 0 turns the sound icon gray, while music, with no pref set, stays white.
		Assert.Equal(Color.gray, home.soundIcon.color);
		Assert.Equal(Color.white, home.musicIcon.color);
		Assert.Equal(Color.gray, home.vibrateIcon.color);
		Assert.Contains("Analytics event: Home Screen, Click, GG Plus", this.Run("HomeController.PlusButton.Click"));
		Assert.Equal("Quit\n", this.Run("HomeController.QuitGame"));
		Assert.Equal("LoadLevel 1\nG+ button hidden\n", this.Run("HomeController.MainMenu"));
	}

	[Fact]
	public void LevelButtonsShowPassedAndCurrentLevels()
	{
		this.Run("open map", "LevelButton.0.MarkAsPassed", "LevelButton.1.MarkAsCurrent");
		// Indexes follow the order of Engine.objects, so button 2 is one that no command touched.
		LevelButton passed = Find<LevelButton>(0);
		LevelButton current = Find<LevelButton>(1);
		Assert.True(passed.gameObject.activeSelf && passed.image.raycastTarget && passed.wonFlag.activeSelf);
		Assert.True(current.gameObject.activeSelf && current.image.raycastTarget);
		Assert.False(current.wonFlag.activeSelf);
		Assert.False(Find<LevelButton>(2).gameObject.activeSelf);
		Assert.False(Find<LevelButton>(2).image.raycastTarget);
	}

	[Fact]
	public void PopUpSetsItsTriggersAndInvokesItsEvents()
	{
		this.Run("open map", "PopUpAnimationEvent.OpenPopUp", "PopUpAnimationEvent.ClosePopUp");
		// Triggers are recorded in the order they were set.
		Assert.Equal(new[] { "Open Pop Up", "Close Pop Up" }, Find<Animator>().triggers);
		Assert.Equal("PopUp.content shown\n", this.Run("PopUpAnimationEvent.InvokeDoneOpenEvent"));
		Assert.Equal("PopUp.details shown\n", this.Run("PopUpAnimationEvent.DoneExpandPanel"));
		Assert.Equal("PopUp.panel hidden\n", this.Run("PopUpAnimationEvent.OnClosePopUp"));
	}
}
