using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GroupPowerUpIconManager : MonoBehaviour {
	// One icon and one timer text for each boost: DAMAGE, ARMOR, SPEED, CRIT.
	public GameObject[] icons;
	public Text[] textTimers;

	private int[] secondsLeft = new int[4];

	/// <summary>
	/// Shows the boost's icon with its seconds left; a new pickup of the same boost restarts them.
	/// </summary>
	public void ShowEffectTimer(Bonus bonus, int seconds) {
		int i = bonus - Bonus.DAMAGE;
		bool counting = secondsLeft[i] > 0;

		secondsLeft[i] = seconds;
		icons[i].SetActive(true);
		textTimers[i].text = seconds.ToString();
		if(!counting) {
			StartCoroutine(CountDown(i));
		}
	}

	IEnumerator CountDown(int i) {
		while(secondsLeft[i] > 0) {
			yield return new WaitForSeconds(1);
			secondsLeft[i]--;
			textTimers[i].text = secondsLeft[i].ToString();
		}
		icons[i].SetActive(false);
	}
}
