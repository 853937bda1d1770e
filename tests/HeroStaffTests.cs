using UnityEngine;
using Xunit;

public class HeroStaffTests : Scene
{
	[Fact]
	public void HeroLevelsUpsUpgradesAndKeepsItAllSaved()
	{
		HeroStaff staff = this.play.heroStaff;
		Assert.Equal(63, staff.Damage);
		Assert.Equal(400, staff.LevelExp);
		staff.CurrentExp = 450;
		staff.EditStaffOnLevelUp();
		Assert.Equal(2, staff.Level);
		Assert.Equal(50, staff.CurrentExp);
		staff.Level = 9;
		staff.UpLevel();
		Assert.Equal(0, staff.CurrentExp);
		Assert.Equal(new object[] { 10, 90, 15, 7f, 2000, 12100, 3.5f }, new object[] { staff.Level, staff.Damage, staff.Armor, staff.CritChance, staff.MaxHealth, staff.LevelExp, staff.MoveSpeed });
		Assert.Equal(3560, staff.Ability);

		staff.ArmorSetLevel = 2;
		Assert.Equal(new object[] { 110, 25, 2400, 9f, 3.7f }, new object[] { staff.Damage, staff.Armor, staff.MaxHealth, staff.CritChance, staff.MoveSpeed });
		staff.LevelSkill4 = 1;
		staff.LevelPassiveDamage = 1;
		staff.LevelPassiveArmor = 1;
		staff.LevelPassiveHealthRegen = 1;
		Assert.Equal(115, staff.Damage);
		Assert.Equal(27, staff.Armor);
		Assert.Equal(2, staff.HealthRegen);
		Assert.Equal(23, staff.Skill4Damage);
		Assert.Equal(5, staff.Skill4Armor);

		HeroStaff saved = new Play().heroStaff;
		Assert.Equal(new object[] { 10, 115, 27, 2, 1, 2, 1, 23 }, new object[] { saved.Level, saved.Damage, saved.Armor, saved.ArmorSetLevel, saved.LevelPassiveDamage, saved.HealthRegen, saved.LevelSkill4, saved.Skill4Damage });
	}

	[Fact]
	public void LevelStopsAtNinetyNineAndExpNeverGoesBelowZero()
	{
		HeroStaff staff = this.play.heroStaff;
		staff.Level = 120;
		Assert.Equal(99, staff.Level);
		Assert.Equal(1000000, staff.LevelExp);
		staff.Level = 3;
		staff.CurrentExp = 100;
		staff.EditStaffOnLevelUp();
		Assert.Equal(0, staff.CurrentExp);
		Assert.Equal(4, staff.Level);
	}

	[Fact]
	public void SkillLevelsSetDamageAndDelayByTheirFormulas()
	{
		HeroStaff staff = this.play.heroStaff;
		Assert.Equal(30, staff.Skill1Delay);
		for (int level = 1; level <= 5; level++)
		{
			staff.LevelSkill1 = staff.LevelSkill2 = staff.LevelSkill3 = staff.LevelSkill4 = level;
			Assert.Equal(new[] { 20 * level + 50, 30 - 2 * level }, new[] { staff.Skill1Damage, staff.Skill1Delay });
			Assert.Equal(new[] { 25 * level + 60, 30 - 2 * level }, new[] { staff.Skill2Damage, staff.Skill2Delay });
			Assert.Equal(new[] { 30 * level + 80, 35 - 2 * level }, new[] { staff.Skill3Damage, staff.Skill3Delay });
			Assert.Equal(new[] { (int)(level * 0.2f * 63), 45 - 3 * level }, new[] { staff.Skill4Damage, staff.Skill4Delay });
		}
		Assert.Equal(0.26f * 5, staff.Skill4Speed, 3);
		Assert.Equal(5.2f, PlayerPrefs.GetFloat("skill4Crit"), 3);
	}
}
