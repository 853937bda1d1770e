using FlappyBird;
using UnityEngine;
using Xunit;

public class FlappyTests : Scene
{
	private static void AssertLaidOut(FlappyController flappy)
	{
		for (int i = 0; i < 7; i++)
		{
			Vector3 position = Find<Pillar>(i + 1).transform.position;
			Assert.Equal(10f + 4f * i, position.x);
			Assert.InRange(position.y, -2f, 2f);
		}
	}

	[Fact]
	public void RunLaysOutPillarsTalliesRewardsAndFiresItsEvents()
	{
		this.Run("open flappy", "wait 0.02");
		FlappyController flappy = Find<FlappyController>();
		AssertLaidOut(flappy);
		this.Run("Pillar.1.GetReward", "Pillar.2.GetReward");
		Assert.Equal("10", flappy.textCollectedCoin.text);
		Assert.Equal("FlappyController.menu hidden\n", this.Run("Pillar.1.transform.Translate -5 0 0", "FlappyController.StartGame"));
		AssertLaidOut(flappy);
		Assert.Equal("FlappyController.gameOverPanel shown\n", this.Run("FlappyController.Gameover"));
		Assert.Equal("FlappyController.gameOverPanel hidden\n", this.Run("Pillar.3.transform.Translate 3 0 0", "FlappyController.Restart"));
		AssertLaidOut(flappy);
	}

	[Fact]
	public void RewardsAreTalliedByTheirItem()
	{
		this.Run("open flappy", "wait 0.02");
		Find<Pillar>(1).reward = new FlappyReward { item = FlappyItem.GEM, value = 2 };
		Find<Pillar>(2).reward = new FlappyReward { item = FlappyItem.SWORD, value = 1 };
		this.Run("Pillar.1.GetReward", "Pillar.1.GetReward", "Pillar.2.GetReward", "Pillar.3.GetReward");
		FlappyController flappy = Find<FlappyController>();
		Assert.Equal("5", flappy.textCollectedCoin.text);
		Assert.Equal("4", flappy.textCollectedGem.text);
		Assert.Equal("1", flappy.textCollectedSword.text);
	}

	[Fact]
	public void RunLeftBehindTalliesNothing()
	{
		this.Run("open flappy", "wait 0.02", "Pillar.1.GetReward", "open flappy", "wait 0.02");
		Assert.Equal("FlappyController.textCollectedCoin: 5\n", this.Run("Pillar.1.GetReward"));
	}

	[Fact]
	public void PillarTenUnitsBehindTheCameraMovesAheadWithItsReward()
	{
		this.Run("open flappy", "wait 0.02", "Pillar.1.rewardItem.SetActive false", "Camera.transform.Translate 20 0 0", "wait 0.02");
		Assert.Equal(10f, Find<Pillar>(1).transform.position.x);
		Assert.False(Find<Pillar>(1).rewardItem.activeSelf);
		this.Run("Camera.transform.Translate 0.1 0 0", "wait 0.02");
		Assert.Equal(38f, Find<Pillar>(1).transform.position.x);
		Assert.Equal(14f, Find<Pillar>(2).transform.position.x);
		Assert.True(Find<Pillar>(1).rewardItem.activeSelf);
	}
}
