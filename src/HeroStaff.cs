/*
 * Keeps a hero's stats, level, experience, skill levels and suit bonuses on a ScriptableObject and
 * persists most of them in PlayerPrefs under string keys. Each persisted getter rereads its key on
 * every call, falling back to the serialized field or a fixed default, so once a key is written
 * the stored value wins over the inspector value. Setters cascade: Level rewrites the core stats
 * and the experience threshold, the passive setters add a per-level bonus, and ArmorSetLevel adds
 * one suit's bonuses. Because most setters add rather than recompute, call order matters: setting
 * Level afterwards overwrites earlier suit and passive additions to Damage, Armor, CritChance and
 * MaxHealth.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

[System.Serializable]
public class HeroStaff : ScriptableObject
{
	// CURRENT STAFF
	[Header("Current Staff")]
	[SerializeField] private ObscuredInt armorSetLevel;
	[SerializeField] private float moveSpeed;
	
	/// <summary>
	/// These serialized values are only fallbacks; the matching property reads its PlayerPrefs key
	/// first, so editing them has no effect once that key exists.
	/// </summary>
	[SerializeField] private ObscuredInt maxHealth;
	[SerializeField] private ObscuredInt damage;
	[SerializeField] private ObscuredInt armor;
	
	[SerializeField] private ObscuredInt level;
	[SerializeField] private ObscuredInt currentExp;
	[SerializeField] private ObscuredInt levelExp;

	[SerializeField] private ObscuredFloat critChance;

	[SerializeField] private ObscuredInt healthRegen;

	[SerializeField] private ObscuredInt ability;

	// BONUS STAFF ON LEVEL UP
	[Header("Bonus Staff On Level Up")]
	[SerializeField] private ObscuredInt damageOnLevelUp;
	[SerializeField] private ObscuredInt armorOnLevelUp;
	[SerializeField] private ObscuredInt maxHealthOnLevelUp;
	[SerializeField] private ObscuredInt expLevelOnLevelUp;

	// PASSIVE SKILL
	[Header("PASSIVE SKILL", order = 2)]
	[Header("Damage", order = 3)]
	[SerializeField] int levelPassiveDamage;
	/// <summary>
	/// Added to Damage once per assignment to LevelPassiveDamage, whatever the old and new level
	/// are, so assigning the same level twice adds it twice.
	/// </summary>
	[SerializeField] int passiveDamagePerLevel;
	[Header("Armor", order = 3)]
	[SerializeField] int levelPassiveArmor;
	[SerializeField] int passiveArmorPerLevel;
	[Header("Max Health", order = 3)]
	[SerializeField] int levelPassiveMaxHealth;
	[SerializeField] int passiveMaxHealthPerLevel;
	[Header("Move Speed", order = 3)]
	[SerializeField] int levelPassiveMoveSpeed;
	[SerializeField] float passiveMoveSpeedPerLevel;
	[Header("Critical Chance", order = 3)]
	[SerializeField] int levelPassiveCritChance;
	[SerializeField] float passiveCritChancePerLevel;
	[Header("Health Regen (unit/per 5 sec)", order = 3)]
	[SerializeField] int levelPassiveHealthRegen;
	[SerializeField] int passiveHealthRegenPerLevel;

	// ACTIVE SKILL
	[Header("ACTIVE SKILL", order = 1)]
	[Header("Skills' Damage = LevelSkill * Index1 + Index2", order = 2)]
	[Header("Skill Delay = Index3 - LevelSkill * Index4", order = 2)]
	[Header("Skill 1 (Liệt Địa)", order = 3)]
	[SerializeField] int levelSkill1;
	[SerializeField] ObscuredInt skill1Damage;
	[SerializeField] ObscuredInt skill1Delay;

	/// <summary>
	/// Worked example with Index1 = 10, Index2 = 50, Index3 = 30, Index4 = 2 at level 3: damage
	/// 3*10+50 = 80 and delay 30-3*2 = 24; nothing clamps the delay, so a high enough level makes
	/// it zero or negative.
	/// </summary>
	[SerializeField] int skill1Index1;
	[SerializeField] int skill1Index2;
	[SerializeField] int skill1Index3;
	[SerializeField] int skill1Index4;

	[Header("Skill 2 (Trảm Phong)", order = 3)]
	[SerializeField] int levelSkill2;
	[SerializeField] int skill2Damage;
	[SerializeField] int skill2Delay;

	[SerializeField] int skill2Index1;
	[SerializeField] int skill2Index2;
	[SerializeField] int skill2Index3;
	[SerializeField] int skill2Index4;

	[Header("Skill 3 (Kiếm Vũ)", order = 3)]
	[SerializeField] int levelSkill3;
	[SerializeField] int skill3Damage;
	[SerializeField] int skill3Delay;

	[SerializeField] int skill3Index1;
	[SerializeField] int skill3Index2;
	[SerializeField] int skill3Index3;
	[SerializeField] int skill3Index4;

	[Header("Skill 4 - Ultimate Skill (Ma Thần Hàng Lâm)", order = 3)]
	[SerializeField] int levelSkill4;
	[SerializeField] int skill4Damage;
	[SerializeField] int skill4Armor;
	[SerializeField] float skill4Speed;
	[SerializeField] float skill4Crit;
	[SerializeField] int skill4Delay;

	/// <summary>
	/// Each index scales a base stat by the ultimate's level, e.g. level 2, index 0.1 and damage
	/// 100 give Skill4Damage 20.
	/// </summary>
	[SerializeField] float skill4DamageIndex;
	[SerializeField] float skill4ArmorIndex;
	[SerializeField] float skill4CritIndex;
	[SerializeField] float skill4SpeedIndex;
	[SerializeField] int skill4DelayIndex1;
	[SerializeField] int skill4DelayIndex2;

	// SKILL'S UPGRADE PRICE
	[Header("SKILLS UPGRADE PRICE")]
	public int[] priceToUpgradeSkill1;
	public int[] priceToUpgradeSkill2;
	public int[] priceToUpgradeSkill3;
	public int[] priceToUpgradeSkill4;
	public int[] priceToUpgradePassiveDamage;
	public int[] priceToUpgradePassiveArmor;
	public int[] priceToUpgradePassiveMaxHealth;
	public int[] priceToUpgradePassiveCrit;
	public int[] priceToUpgradePassiveSpeed;
	public int[] priceToUpgradePassiveRegen;

	// ARMOR SUIT UPGRADE PRICE
	[Header("Armor Suit Upgrade Price")]
	[SerializeField] UpgradeSuitPrice suit1UpgradePrice;
	[SerializeField] UpgradeSuitPrice suit2UpgradePrice;
	[SerializeField] UpgradeSuitPrice suit3UpgradePrice;
	[SerializeField] UpgradeSuitPrice suit4UpgradePrice;
	[SerializeField] UpgradeSuitPrice suit5UpgradePrice;

	// SUIT'S STAFF
	[Header("Suit's Staff")]
	[SerializeField] SuitStaff suit1Staff;
	[SerializeField] SuitStaff suit2Staff;
	[SerializeField] SuitStaff suit3Staff;
	[SerializeField] SuitStaff suit4Staff;
	[SerializeField] SuitStaff suit5Staff;

    
	/// <summary>
	/// The setter persists the suit level and then adds that suit's bonuses on top of the current
	/// stats; each assignment adds again, so setting the same level twice stacks the bonus.
	/// </summary>
	public int ArmorSetLevel 
	{
		set
		{
			armorSetLevel = value;
			PlayerPrefs.SetInt("armorSetLevel", armorSetLevel);
			// Only levels 1 to 5 map to a suit; any other value is still saved but changes no
			// stat.
			switch (armorSetLevel)
			{
				case 1:
					Damage += Suit1Staff.DamagePlus;
					Armor += Suit1Staff.ArmorPlus;
					MaxHealth += Suit1Staff.MaxHealthPlus;
					CritChance += Suit1Staff.CritPlus;
					MoveSpeed += Suit1Staff.SpeedPlus;
					break;
				case 2:
					Damage += Suit2Staff.DamagePlus;
					Armor += Suit2Staff.ArmorPlus;
					MaxHealth += Suit2Staff.MaxHealthPlus;
					CritChance += Suit2Staff.CritPlus;
					MoveSpeed += Suit2Staff.SpeedPlus;
					break;
				case 3:
					Damage += Suit3Staff.DamagePlus;
					Armor += Suit3Staff.ArmorPlus;
					MaxHealth += Suit3Staff.MaxHealthPlus;
					CritChance += Suit3Staff.CritPlus;
					MoveSpeed += Suit3Staff.SpeedPlus;
					break;
				case 4:
					Damage += Suit4Staff.DamagePlus;
					Armor += Suit4Staff.ArmorPlus;
					MaxHealth += Suit4Staff.MaxHealthPlus;
					CritChance += Suit4Staff.CritPlus;
					MoveSpeed += Suit4Staff.SpeedPlus;
					break;
				case 5:
					Damage += Suit5Staff.DamagePlus;
					Armor += Suit5Staff.ArmorPlus;
					MaxHealth += Suit5Staff.MaxHealthPlus;
					CritChance += Suit5Staff.CritPlus;
					MoveSpeed += Suit5Staff.SpeedPlus;
					break;
				default:
					break;
			}
		}
		get
		{
			// The getter ignores the serialized field and returns the stored key, or 0 when it was
			// never written.
			armorSetLevel = PlayerPrefs.GetInt("armorSetLevel", 0);
			return armorSetLevel;
		}
	}

	public float MoveSpeed 
	{
		get
		{
			// Uses the current field as the fallback, so before the first save this returns the
			// inspector value.
			moveSpeed = PlayerPrefs.GetFloat("moveSpeed", moveSpeed);
			return moveSpeed;
		}
		set
		{
			moveSpeed = value;
			PlayerPrefs.SetFloat("moveSpeed", moveSpeed);
		}
	}

	public int MaxHealth 
	{
		get
		{
			maxHealth = PlayerPrefs.GetInt("maxHealth", maxHealth);
			return maxHealth;
		}
		set
		{
			maxHealth = value;
			PlayerPrefs.SetInt("maxHealth", maxHealth);
		}
	}
	public int Damage 
	{
		get 
		{
			damage = PlayerPrefs.GetInt("damage", damage);
			return damage;
		}
		set
		{
			damage = value;
			PlayerPrefs.SetInt("damage", damage);
		}
	}
	public int Armor 
	{
		get
		{
			armor = PlayerPrefs.GetInt("armor", armor);
			return armor;
		}
		set 
		{
			armor = value;
			PlayerPrefs.SetInt("armor", armor);
		}
	}

	public int Level 
	{
		get
		{
			// A missing key means level 1, not the serialized field.
			level = PlayerPrefs.GetInt("level", 1);
			return level;
		}
		set
		{
			level = value;
			// Caps the level at 99; there is no lower bound, so zero or negative levels pass
			// through.
			if (level > 99) level = 99;

			PlayerPrefs.SetInt("level", level);

			// These assignments replace the stats outright, e.g. level 10 gives Damage 90, Armor
			// 15, CritChance 7 and MaxHealth 2000, dropping any suit or passive bonuses added
			// earlier.
			Damage = 60 + level * 3;
			Armor =  5 + level * 1;
			CritChance = 5.0f + level * 0.2f;
			MaxHealth = 1000 + level * 100;

			// Experience needed for the next level grows quadratically: level 10 needs 100*11*11 =
			// 12100.
			LevelExp = 100 * (level + 1) * (level + 1);

			// Speed rises 0.1 per level up to 5.0 at level 25; above that the stored speed is left
			// unchanged.
			if (level <= 25)
			{
				MoveSpeed = level * 0.1f + 2.5f;
			}
		}
	}
	public int CurrentExp 
	{
		get
		{
			currentExp = PlayerPrefs.GetInt("currentExp", 0);
			return currentExp;
		}
		set
		{
			currentExp = value;
			PlayerPrefs.SetInt("currentExp", value);
		}
	}
	public int LevelExp 
	{
		get
		{
			levelExp = PlayerPrefs.GetInt("levelExp", levelExp);
			return levelExp;
		}
		set
		{
			levelExp = value;
			PlayerPrefs.SetInt("levelExp", value);
		}
	}

	public float CritChance 
	{
		get
		{
			critChance = PlayerPrefs.GetFloat("critChance", critChance);
			return critChance;
		}
		set
		{
			critChance = value;
			PlayerPrefs.SetFloat("critChance", value);
		}
	}

	public int HealthRegen
	{
		get
		{
			// No default is passed, so an unset key reads as PlayerPrefs' built-in 0.
			healthRegen = PlayerPrefs.GetInt("healthRegen");
			return healthRegen;
		}
		set
		{
			healthRegen = value;
			PlayerPrefs.SetInt("healthRegen", value);
		}
	}

	public int Ability 
	{
		get
		{
			// Recomputed from the persisted stats on every read and never stored; e.g. Damage 90,
			// Armor 15, MaxHealth 2000, CritChance 7 gives 270+30+2000+1260 = 3560, with the float
			// part truncated by the cast.
			ability = (int)(Damage * 3 + Armor * 2 + MaxHealth + CritChance * Damage * 2);
			return ability;
		}
	}

	/// <summary>
	/// Nothing in this class reads the OnLevelUp values; Level growth uses the fixed constants in
	/// the Level setter.
	/// </summary>
	public int DamageOnLevelUp 
	{
		get
		{
			return damageOnLevelUp;
		}
		set
		{
			damageOnLevelUp = value;
		}
	}
	public int ArmorOnLevelUp 
	{
		get
		{
			return armorOnLevelUp;	
		}
		set
		{
			armorOnLevelUp = value;				
		}
	}
	public int MaxHealthOnLevelUp 
	{
		get
		{
			return maxHealthOnLevelUp;
		}
		set
		{
			maxHealthOnLevelUp = value;
		}
	}
	public int ExpLevelOnLevelUp 
	{
		get
		{
			return expLevelOnLevelUp;
		}
		set
		{
			expLevelOnLevelUp = value;
		}
	}
	/// <summary>
	/// Spends the current threshold and carries any excess forward, e.g. at level 1 with LevelExp
	/// 400 and CurrentExp 450 it leaves 50 and moves to level 2, whose setter raises LevelExp to
	/// 900. No check is made here that enough experience exists; a shortfall is floored to 0.
	/// </summary>
	public void EditStaffOnLevelUp()
	{
		CurrentExp -= LevelExp;
		if (CurrentExp < 0) CurrentExp = 0;

		// Reads the stored level and writes it back plus one, so the Level setter recomputes every
		// dependent stat.
		Level++;
	}
	
	/// <summary>
	/// Sets experience to exactly the threshold so the level-up leaves 0 carried over, discarding
	/// any experience the hero had.
	/// </summary>
	public void UpLevel()
	{
		CurrentExp = LevelExp;

		EditStaffOnLevelUp();
	}

	public int PassiveDamagePerLevel 
	{
		get
		{
			return passiveDamagePerLevel;
		}
		set
		{
			passiveDamagePerLevel = value;
		}
	}
	public int LevelPassiveDamage
	{
		get
		{
			levelPassiveDamage = PlayerPrefs.GetInt("levelPassiveDamage", 0);
			return levelPassiveDamage;
		}
		set
		{
			levelPassiveDamage = value;
			PlayerPrefs.SetInt("levelPassiveDamage", levelPassiveDamage);
			// The bonus is added to the current stored Damage, so it survives only until the next
			// Level assignment replaces Damage.
			Damage += passiveDamagePerLevel;
			// Reassigns the ultimate's current level so its values are recomputed from the stat
			// just raised; it uses the field, which holds the last value read or set rather than a
			// fresh PlayerPrefs read.
			LevelSkill4 = levelSkill4;
		}
	}

	public int PassiveArmorPerLevel 
	{
		get
		{
			return passiveArmorPerLevel;
		}
		set
		{
			passiveArmorPerLevel = value;
		}
	}
	public int LevelPassiveArmor
	{
		get
		{
			levelPassiveArmor = PlayerPrefs.GetInt("levelPassiveArmor", 0);
			return levelPassiveArmor;
		}
		set
		{
			levelPassiveArmor = value;
			PlayerPrefs.SetInt("levelPassiveArmor", levelPassiveArmor);
			Armor += passiveArmorPerLevel;
			LevelSkill4 = levelSkill4;
		}
	}

	public int PassiveMaxHealthPerLevel 
	{
		get
		{
			return passiveMaxHealthPerLevel;
		}
		set
		{
			passiveMaxHealthPerLevel = value;
		}
	}
	public int LevelPassiveMaxHealth
	{
		get
		{
			levelPassiveMaxHealth = PlayerPrefs.GetInt("levelPassiveMaxHealth", 0);
			return levelPassiveMaxHealth;
		}
		set
		{
			levelPassiveMaxHealth = value;
			PlayerPrefs.SetInt("levelPassiveMaxHealth", levelPassiveMaxHealth);
			MaxHealth += passiveMaxHealthPerLevel;
			LevelSkill4 = levelSkill4;
		}
	}

	public float PassiveMoveSpeedPerLevel 
	{
		get
		{
			return passiveMoveSpeedPerLevel;
		}
		set
		{
			passiveMoveSpeedPerLevel = value;
		}
	}
	public int LevelPassiveMoveSpeed
	{
		get
		{
			levelPassiveMoveSpeed = PlayerPrefs.GetInt("levelPassiveMoveSpeed", 0);
			return levelPassiveMoveSpeed;
		}
		set
		{
			levelPassiveMoveSpeed = value;
			PlayerPrefs.SetInt("levelPassiveMoveSpeed", levelPassiveMoveSpeed);
			MoveSpeed += passiveMoveSpeedPerLevel;
			LevelSkill4 = levelSkill4;
		}
	}

	public float PassiveCritChancePerLevel 
	{
		get
		{
			return passiveCritChancePerLevel;
		}
		set
		{
			passiveCritChancePerLevel = value;
		}
	}
	public int LevelPassiveCritChance
	{
		get
		{
			levelPassiveCritChance = PlayerPrefs.GetInt("levelPassiveCritChance", 0);
			return levelPassiveCritChance;
		}
		set
		{
			levelPassiveCritChance = value;
			PlayerPrefs.SetInt("levelPassiveCritChance", levelPassiveCritChance);
			CritChance += passiveCritChancePerLevel;	
			LevelSkill4 = levelSkill4;		
		}
	}

	public int PassiveHealthRegenPerLevel 
	{
		get
		{
			return passiveHealthRegenPerLevel;
		}
		set
		{
			passiveHealthRegenPerLevel = value;
		}
	}
	public int LevelPassiveHealthRegen
	{
		get
		{
			levelPassiveHealthRegen = PlayerPrefs.GetInt("levelPassiveHealthRegen", 0);
			return levelPassiveHealthRegen;
		}
		set
		{
			levelPassiveHealthRegen = value;
			PlayerPrefs.SetInt("levelPassiveHealthRegen", levelPassiveHealthRegen);
			// The ultimate is not refreshed here because none of its values depend on health
			// regeneration.
			HealthRegen += passiveHealthRegenPerLevel;

		}
	}

	public int Skill1Damage
	{
		get
		{
			// Falls back to the serialized field, while the delay below falls back to a fixed 30.
			skill1Damage = PlayerPrefs.GetInt("skill1Damage", skill1Damage);
			return skill1Damage;
		}
		set
		{
			skill1Damage = value;
			PlayerPrefs.SetInt("skill1Damage", skill1Damage);
		}
	}

	public int Skill1Delay
	{
		get
		{
			skill1Delay = PlayerPrefs.GetInt("skill1Delay", 30);
			return skill1Delay;
		}
		set
		{
			skill1Delay = value;
			PlayerPrefs.SetInt("skill1Delay", skill1Delay);
		}
	}

	public int LevelSkill1 
	{
		get
		{
			levelSkill1 = PlayerPrefs.GetInt("levelSkill1", 0);
			return levelSkill1;
		}
		set
		{
			levelSkill1 = value;
			PlayerPrefs.SetInt("levelSkill1", levelSkill1);
			// Both skill values are derived and saved as soon as the level changes, so callers
			// only need to set the level.
			Skill1Damage = levelSkill1 * skill1Index1 + skill1Index2;
			Skill1Delay = skill1Index3 - levelSkill1 * skill1Index4;
		}
	}

	public int Skill2Damage
	{
		get
		{
			skill2Damage = PlayerPrefs.GetInt("skill2Damage", skill2Damage);
			return skill2Damage;
		}
		set
		{
			skill2Damage = value;
			PlayerPrefs.SetInt("skill2Damage", skill2Damage);
		}
	}

	public int Skill2Delay
	{
		get
		{
			skill2Delay = PlayerPrefs.GetInt("skill2Delay", 30);
			return skill2Delay;
		}
		set
		{
			skill2Delay = value;
			PlayerPrefs.SetInt("skill2Delay", skill2Delay);
		}
	}

	public int LevelSkill2
	{
		get
		{
			levelSkill2 = PlayerPrefs.GetInt("levelSkill2", 0);
			return levelSkill2;
		}
		set
		{
			levelSkill2 = value;
			PlayerPrefs.SetInt("levelSkill2", levelSkill2);
			Skill2Damage = levelSkill2 * skill2Index1 + skill2Index2;
			Skill2Delay = skill2Index3 - levelSkill2 * skill2Index4;
		}
	}

	public int Skill3Damage
	{
		get
		{
			skill3Damage = PlayerPrefs.GetInt("skill3Damage", skill3Damage);
			return skill3Damage;
		}
		set
		{
			skill3Damage = value;
			PlayerPrefs.SetInt("skill3Damage", skill3Damage);
		}
	}

	public int Skill3Delay
	{
		get
		{
			skill3Delay = PlayerPrefs.GetInt("skill3Delay", 35);
			return skill3Delay;
		}
		set
		{
			skill3Delay = value;
			PlayerPrefs.SetInt("skill3Delay", skill3Delay);
		}
	}

	public int LevelSkill3
	{
		get
		{
			levelSkill3 = PlayerPrefs.GetInt("levelSkill3", 0);
			return levelSkill3;
		}
		set
		{
			levelSkill3 = value;
			PlayerPrefs.SetInt("levelSkill3", levelSkill3);
			Skill3Damage = levelSkill3 * skill3Index1 + skill3Index2;
			Skill3Delay = skill3Index3 - levelSkill3 * skill3Index4;
		}
	}

	public int Skill4Damage
	{
		get
		{
			skill4Damage = PlayerPrefs.GetInt("skill4Damage", 0);
			return skill4Damage;
		}
		set
		{
			skill4Damage = value;
			PlayerPrefs.SetInt("skill4Damage", skill4Damage);
		}
	}
	
	public int Skill4Armor
	{
		get
		{
			skill4Armor = PlayerPrefs.GetInt("skill4Armor", 0);
			return skill4Armor;
		}
		set
		{
			skill4Armor = value;
			PlayerPrefs.SetInt("skill4Armor", skill4Armor);
		}
	}

	public float Skill4Speed 
	{
		get
		{
			skill4Speed = PlayerPrefs.GetFloat("skill4Speed", 0);
			return skill4Speed;
		}
		set
		{
			skill4Speed = value;
			PlayerPrefs.SetFloat("skill4Speed", skill4Speed);
		}
	}

	public float Skill4Crit
	{
		get
		{
			skill4Crit = PlayerPrefs.GetFloat("skill4Crit", 0);
			return skill4Crit;
		}
		set
		{
			skill4Crit = value;
			PlayerPrefs.SetFloat("skill4Crit", skill4Crit);
		}
	}

	public int LevelSkill4
	{
		get
		{
			levelSkill4 = PlayerPrefs.GetInt("levelSkill4", 0);
			return levelSkill4;
		}
		set
		{
			levelSkill4 = value;
			PlayerPrefs.SetInt("levelSkill4", levelSkill4);
			// Reads the backing fields damage, armor, moveSpeed and critChance directly, so
			// results depend on those fields having been refreshed by a recent get or set; the int
			// casts truncate, e.g. 2*0.15*95 = 28.5 becomes 28.
			Skill4Damage = (int)(levelSkill4 * skill4DamageIndex * damage);
			Skill4Armor = (int)(levelSkill4 * skill4ArmorIndex * armor);
			Skill4Speed = levelSkill4 * skill4SpeedIndex * moveSpeed;
			Skill4Crit = levelSkill4 * skill4CritIndex * critChance;
			// The delay shrinks linearly with level, e.g. Index1 45 and Index2 5 at level 3 give
			// 30, with no floor.
			Skill4Delay = skill4DelayIndex1 - levelSkill4 * skill4DelayIndex2;
		}
	}

	public int Skill4Delay
	{
		get
		{
			// Unlike the other ultimate values, an unset delay defaults to 45 rather than 0.
			skill4Delay = PlayerPrefs.GetInt("skill4Delay", 45);
			return skill4Delay;
		}
		set
		{
			skill4Delay = value;
			PlayerPrefs.SetInt("skill4Delay", skill4Delay);
		}
	}

	/// <summary>
	/// The price holders are passed through unchanged and are never persisted to PlayerPrefs.
	/// </summary>
	public UpgradeSuitPrice Suit1UpgradePrice 
	{
		get
		{
			return suit1UpgradePrice;
		}
		set
		{
			suit1UpgradePrice = value;
		}
	}
	public UpgradeSuitPrice Suit2UpgradePrice 
	{
		get
		{
			return suit2UpgradePrice;
		}
		set
		{
			suit2UpgradePrice = value;
		}
	}
	public UpgradeSuitPrice Suit3UpgradePrice 
	{
		get
		{
			return suit3UpgradePrice;
		}
		set
		{
			suit3UpgradePrice = value;
		}
	}
	public UpgradeSuitPrice Suit4UpgradePrice 
	{
		get
		{
			return suit4UpgradePrice;
		}
		set
		{
			suit4UpgradePrice = value;
		}
	}
	public UpgradeSuitPrice Suit5UpgradePrice 
	{
		get
		{
			return suit5UpgradePrice;
		}
		set
		{
			suit5UpgradePrice = value;
		}
	}

	/// <summary>
	/// The ArmorSetLevel setter reads these suit holders to find the bonuses for levels 1 to 5.
	/// </summary>
	public SuitStaff Suit1Staff 
	{
		get
		{
			return suit1Staff;
		}
		set
		{
			suit1Staff = value;
		}
	}
	public SuitStaff Suit2Staff 
	{
		get
		{
			return suit2Staff;
		}
		set
		{
			suit2Staff = value;
		}
	}
	public SuitStaff Suit3Staff 
	{
		get
		{
			return suit3Staff;
		}
		set
		{
			suit3Staff = value;
		}
	}
	public SuitStaff Suit4Staff 
	{
		get
		{
			return suit4Staff;
		}
		set
		{
			suit4Staff = value;
		}
	}
	public SuitStaff Suit5Staff 
	{
		get
		{
			return suit5Staff;
		}
		set
		{
			suit5Staff = value;
		}
	}
}
