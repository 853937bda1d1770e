using UnityEngine;
using Xunit;

public class HeroTests : Scene
{
	private HeroController hero;

	private Animator anim;

	private void OpenBattle()
	{
		this.Run("open battle", "wait 0.02");
		this.hero = Find<HeroController>();
		this.anim = Find<Animator>();
	}

	[Fact]
	public void HeroMovesJumpsAttacksAndDies()
	{
		this.OpenBattle();
		this.Run("HeroController.PointerDownLeft", "wait 1");
		Assert.Equal(PlayerState.MOVE, this.hero.playerState);
		Assert.Equal(-1f, this.hero.transform.localScale.x);
		Assert.InRange(this.hero.transform.position.x, -2.7f, -2.6f);

		this.Run("HeroController.EventTriggerJump");
		Assert.Contains("JUMP", this.anim.triggers);
		Assert.Equal(PlayerState.EMPTY, this.hero.playerState);
		this.Run("HeroController.ToJumpState", "HeroController.CanAttackOnJump", "HeroController.EventTriggerJump");
		Assert.Equal(PlayerState.JUMPATK, this.hero.playerState);
		this.Run("HeroController.PointerUp", "HeroController.JumpToIdleState", "HeroController.EventTriggerJump");
		Assert.Equal(PlayerState.IDLE, this.hero.playerState);

		this.Run("HeroController.PointerDownRight", "HeroController.Attack");
		Assert.Equal(1f, this.hero.transform.localScale.x);
		Assert.Equal(PlayerState.ATK1, this.hero.playerState);
		this.Run("HeroController.PointerUp", "HeroController.FinishAttack 1");
		Assert.Equal(PlayerState.IDLE, this.hero.playerState);

		Assert.Contains("Controls hidden", this.Run("HeroController.Die"));
		Assert.True(GameController.instance.GameOver);
		Assert.Equal(this.hero.transform.position.x, Camera.main.transform.position.x);
		Assert.True(Time.timeScale < 1f);
	}

	[Fact]
	public void ComboPlaysEachQueuedHitWithItsDamage()
	{
		this.OpenBattle();
		int[] damage = { 31, 44, 63, 94 };
		this.Run("HeroController.Attack", "HeroController.GetDamageHit1");
		Assert.Equal(damage[0], this.hero.AlternativeDamage);
		for (int hit = 1; hit < 4; hit++)
		{
			this.Run("HeroController.Attack", "HeroController.FinishAttack " + hit, "HeroController.GetDamageHit" + (hit + 1));
			Assert.Contains("ATK" + (hit + 1), this.anim.triggers);
			Assert.Equal(PlayerState.ATK1, this.hero.playerState);
			Assert.Equal(damage[hit], this.hero.AlternativeDamage);
		}
		this.Run("HeroController.FinishAttack 4");
		Assert.Equal(PlayerState.IDLE, this.hero.playerState);

		this.anim.triggers.Clear();
		this.Run("HeroController.Attack", "HeroController.FinishAttack 1");
		Assert.DoesNotContain("ATK2", this.anim.triggers);
		Assert.Equal(PlayerState.IDLE, this.hero.playerState);
	}

	[Fact]
	public void HitFromBehindOrTheFrontPicksItsAnimationAndPush()
	{
		this.OpenBattle();
		this.Run("HeroController.OnTriggerEnter2D -5", "HeroController.Hit", "wait 1");
		Assert.Contains("HITBEHIND", this.anim.triggers);
		Assert.Equal(PlayerState.HIT, this.hero.playerState);
		Assert.InRange(this.hero.transform.position.x, 0.69f, 0.71f);

		this.Run("HeroController.OnTriggerEnter2D 5", "HeroController.Hit", "wait 1");
		Assert.Contains("HITFRONT", this.anim.triggers);
		Assert.InRange(this.hero.transform.position.x, -0.01f, 0.01f);

		this.Run("HeroController.PushedOff 1", "wait 0.5");
		Assert.Equal(-1f, this.hero.transform.localScale.x);
		Assert.Equal(PlayerState.KNOCKOFF, this.hero.playerState);
		Assert.InRange(this.hero.transform.position.x, 2.99f, 3.01f);
	}

	[Fact]
	public void BossEntranceBlocksControlUntilTheFightStarts()
	{
		this.OpenBattle();
		Assert.Contains("Controls hidden", this.Run("GameController.BossAppear false"));
		Assert.Equal(PlayerState.EMPTY, this.hero.playerState);
		Assert.Contains("Controls shown", this.Run("GameController.BossAppear true"));
		Assert.Equal(PlayerState.IDLE, this.hero.playerState);
	}

	[Fact]
	public void LearnedSkillsCoolDownAndAddTheirDamage()
	{
		this.Run("HeroStaff.LevelSkill1 1", "HeroStaff.LevelSkill2 1");
		this.OpenBattle();
		Assert.Contains("HeroController.textSkillCooldown.0: 28", this.Run("HeroController.EventTriggerSkill1"));
		Assert.Equal(PlayerState.SKILL1, this.hero.playerState);
		Assert.False(this.hero.imageSkill1.raycastTarget);
		this.Run("HeroController.GetSkill1Damage");
		Assert.Equal(63 + 70, this.hero.Damage);
		this.Run("HeroController.DisableSkill1");
		Assert.Equal(63, this.hero.Damage);
		Assert.Contains("HeroController.textSkillCooldown.0: 21", this.Run("wait 7"));
		Assert.InRange(this.hero.skill1DelayCover.fillAmount, 0.74f, 0.76f);

		this.Run("HeroController.ToIdleState", "HeroController.Attack", "HeroController.EventTriggerSkill2");
		Assert.DoesNotContain("SKILL2", this.anim.triggers);
		Assert.Equal(PlayerState.ATK1, this.hero.playerState);

		Assert.EndsWith("HeroController.textSkillCooldown.0: \n", this.Run("wait 21"));
		Assert.Equal(0f, this.hero.skill1DelayCover.fillAmount);
		Assert.True(this.hero.imageSkill1.raycastTarget);
	}

	[Fact]
	public void UltimateSkillBuffsTheHeroForFifteenSeconds()
	{
		this.Run("HeroStaff.LevelSkill4 1");
		this.OpenBattle();
		this.Run("HeroController.EventTriggerSkill4", "HeroController.TransformToUltimateSkin");
		Assert.Equal(new Vector3(1.3f, 1.3f, 1f), this.hero.transform.localScale);
		Assert.Equal("ulti", Find<SkeletonAnimator>().skin);
		Assert.Equal(63 + 12, this.hero.Damage);
		Assert.Equal(7, this.hero.playerHealth.Armor);
		Assert.Equal(2.86f, this.hero.MoveSpeed, 3);
		Assert.Equal(6.24f, this.hero.CritChance, 3);
		this.Run("wait 14.9");
		Assert.Equal(63 + 12, this.hero.Damage);
		this.Run("wait 0.1");
		Assert.Equal(new Vector3(1f, 1f, 1f), this.hero.transform.localScale);
		Assert.Equal("basic", Find<SkeletonAnimator>().skin);
		Assert.Equal(63, this.hero.Damage);
		Assert.Equal(6, this.hero.playerHealth.Armor);
		Assert.Equal(2.6f, this.hero.MoveSpeed, 3);
		Assert.Equal(5.2f, this.hero.CritChance, 3);
	}

	[Fact]
	public void PickupsAndBoostsReachTheHero()
	{
		PlayerPrefs.SetInt("BoughtARMOR", 1);
		this.OpenBattle();
		Assert.Equal(12, this.hero.playerHealth.Armor);
		Assert.Equal(0, PlayerPrefs.GetInt("BoughtARMOR"));

		this.Run("BonusSomething.OnTriggerEnter2D 0");
		Assert.Equal(100, this.play.gameData.TotalCoin);
		Assert.False(Find<BonusSomething>().gameObject.activeSelf);

		this.Run("HeroController.TriggerBonus EXP 450 0", "wait 0.2");
		Assert.Equal(2, this.play.heroStaff.Level);
		Assert.Equal("2", this.hero.textLevel.text);
		Assert.Equal("Lv. 2", GameController.instance.textLevelWin.text);
		Assert.True(this.hero.imageLevelUp.activeSelf);
		Assert.Equal(1200, this.hero.playerHealth.CurrentHealth);

		this.hero.playerHealth.CurrentHealth = 100;
		this.Run("HeroController.TriggerBonus HEALTH 25 0");
		Assert.Equal(400, this.hero.playerHealth.CurrentHealth);

		GroupPowerUpIconManager icons = Find<GroupPowerUpIconManager>();
		this.Run("HeroController.TriggerBonus DAMAGE 0 3", "HeroController.TriggerBonus CRIT 0 3");
		Assert.Equal(63 + 66, this.hero.Damage);
		Assert.Equal(5.2f + 5.4f, this.hero.CritChance, 3);
		Assert.True(icons.icons[0].activeSelf);
		Assert.Contains("GroupPowerUpIconManager.textTimers.0: 2", this.Run("wait 1"));
		this.Run("wait 2");
		Assert.Equal(63, this.hero.Damage);
		Assert.Equal(5.2f, this.hero.CritChance, 3);
		Assert.False(icons.icons[0].activeSelf);
		Assert.False(icons.icons[3].activeSelf);

		this.Run("HeroController.BonusExp 850");
		Assert.Equal(3, this.play.heroStaff.Level);
	}

	[Fact]
	public void ExpLevelsUpOnlyAtTheThresholdAndCarriesTheRest()
	{
		this.OpenBattle();
		this.Run("HeroController.TriggerBonus EXP 399 0", "wait 0.2");
		Assert.Equal(1, this.play.heroStaff.Level);
		Assert.Equal(399f / 400f, this.hero.playerExpBar.fillAmount, 3);
		this.Run("HeroController.TriggerBonus EXP 51 0", "wait 0.2");
		Assert.Equal(2, this.play.heroStaff.Level);
		Assert.Equal(50, this.play.heroStaff.CurrentExp);

		this.Run("HeroController.TriggerBonus EXP 850 0", "HeroController.TriggerBonus EXP 10 0", "wait 0.2");
		Assert.Equal(3, this.play.heroStaff.Level);
		Assert.Equal(10, this.play.heroStaff.CurrentExp);

		this.Run("HeroController.BonusExp 1600", "HeroController.TriggerBonus EXP 1600 0", "wait 0.2");
		Assert.Equal(4, this.play.heroStaff.Level);
		Assert.Equal(1610, this.play.heroStaff.CurrentExp);
	}

	[Fact]
	public void SpeedBoostsStopAtSeven()
	{
		this.OpenBattle();
		this.hero.MoveSpeed = 6f;
		this.Run("HeroController.TriggerBonus SPEED 50 1");
		Assert.Equal(7f, this.hero.MoveSpeed);
		this.Run("wait 1");
		Assert.Equal(6f, this.hero.MoveSpeed);

		this.Run("HeroController.TriggerBonus SPEED 50 2", "wait 1", "HeroController.TriggerBonus SPEED 50 2", "wait 3");
		Assert.Equal(6f, this.hero.MoveSpeed);

		this.Run("HeroStaff.LevelSkill4 5");
		this.hero.MoveSpeed = 6.9f;
		this.Run("HeroController.EventTriggerSkill4");
		Assert.Equal(7f, this.hero.MoveSpeed);
		this.Run("wait 15");
		Assert.Equal(6.9f, this.hero.MoveSpeed, 3);
	}
}
