using UnityEngine;

public class PlayerHealth : MonoBehaviour {
	public HeroStaff heroStaff;

	public int CurrentHealth;
	public int Armor;

	public int MaxHeath {
		get { return heroStaff.MaxHealth; }
	}

	private void Awake() {
		Armor = heroStaff.Armor;
		CurrentHealth = MaxHeath;
	}

	/// <summary>
	/// Adds amount, or takes it away when negative, keeping health within 0 and MaxHeath.
	/// </summary>
	public void ChangingHealth(int amount) {
		CurrentHealth += amount;
		if(CurrentHealth > MaxHeath) {
			CurrentHealth = MaxHeath;
		} else if(CurrentHealth < 0) {
			CurrentHealth = 0;
		}
	}
}
