using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameController : MonoBehaviour {
	public static GameController instance;

	public GameData gameData;

	public Text textLevelWin;
	public GameObject imageLevelUp;

	public UnityEvent slowMotionEvent = new UnityEvent();

	[HideInInspector] public bool GameOver;

	public delegate void BossAppearEvent(bool startCombat);
	public event BossAppearEvent bossAppearEvent;

	private void Awake() {
		instance = this;
	}

	/// <summary>
	/// The boss calls this with false as it enters and with true when the fight starts.
	/// </summary>
	public void BossAppear(bool startCombat) {
		if(bossAppearEvent != null) {
			bossAppearEvent(startCombat);
		}
	}
}
