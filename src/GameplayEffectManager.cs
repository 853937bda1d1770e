/*
 * Vibrates the handheld only when settings allow it; Awake stores the last woken instance for
 * static access.
 */
using UnityEngine;

public class GameplayEffectManager : MonoBehaviour {
	public static GameplayEffectManager instance;

	public GameSetting gameSetting;

	private void Awake() {
		instance = this;
	}

	public void Vibrate() {
		if(gameSetting.VibrateOn) {
			Handheld.Vibrate();
		}
	}
}
