using UnityEngine;

public enum Bonus {
	COIN,
	EXP,
	HEALTH,
	DAMAGE,
	ARMOR,
	SPEED,
	CRIT
}

/// <summary>
/// A pickup: touching it raises bonus with its own values, then it hides.
/// </summary>
public class BonusSomething : MonoBehaviour {
	public delegate void BonusEvent(Bonus obj, int bonusValue, int durationTime);
	public static event BonusEvent bonus;

	public Bonus bonusType;
	public int bonusValue;
	public int durationTime;

	private void OnTriggerEnter2D(Collider2D col) {
		if(bonus != null) {
			bonus(bonusType, bonusValue, durationTime);
		}
		gameObject.SetActive(false);
	}
}
