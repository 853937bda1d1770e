using UnityEngine;

public class GetBoughtPowers : MonoBehaviour {
	public int bonusValue;
	public int durationTime;

	/// <summary>
	/// Uses up one of each boost bought before the level, kept as a saved count per boost
	/// ("BoughtDAMAGE" and so on), and starts it on the hero.
	/// </summary>
	public void GetPowerUpOnStart() {
		for(Bonus bonus = Bonus.DAMAGE; bonus <= Bonus.CRIT; bonus++) {
			int bought = PlayerPrefs.GetInt("Bought" + bonus, 0);
			if(bought > 0) {
				PlayerPrefs.SetInt("Bought" + bonus, bought - 1);
				GetComponent<HeroController>().TriggerBonus(bonus, bonusValue, durationTime);
			}
		}
	}
}
