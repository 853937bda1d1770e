/*
 * Sets up the home screen. It starts tracking and shows a plus button. Players without the
 * FinishedTutorial flag have all saved preferences wiped and are sent to build index 9. The sound,
 * music and vibrate icons are tinted by their current setting.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class HomeController : MonoBehaviour
{
	public GameSetting gameSetting;

	public Image soundIcon;

	public Image musicIcon;

	public Image vibrateIcon;

	private AN_PlusButton PlusButton;

	private string PlusUrl = "https://play.google.com/store/apps/details?id=com.example.game";

	private void Awake()
	{
		SA_Singleton<AndroidGoogleAnalytics>.Instance.StartTracking();
		if (!ObscuredPrefs.GetBool("FinishedTutorial"))
		{
			ObscuredPrefs.DeleteAll();
			PlayerPrefs.DeleteAll();
			Application.LoadLevel(9);
		}
		this.PlusButton = new AN_PlusButton(this.PlusUrl, AN_PlusBtnSize.SIZE_STANDARD, AN_PlusBtnAnnotation.ANNOTATION_NONE);
		this.PlusButton.SetGravity(TextAnchor.LowerLeft);
		// The 70 and 150 pixel offsets are scaled from a 2560 x 1440 layout, so on 1280 x 720 this
		// gives x = 35 and y = 720 - 75 = 645. Multiplying before dividing keeps integer division
		// from truncating the offset to zero.
		this.PlusButton.SetPosition(70 * Screen.width / 2560, Screen.height - 150 * Screen.height / 1440);
		this.PlusButton.ButtonClicked += this.ButtonClicked;
	}

	private void Start()
	{
		this.SetButtonSettingState();
		this.PlusButton.Show();
	}

	private void ButtonClicked()
	{
		Camera.main.GetComponent<AnalyticsManager>().AnalyticsHomeScreen("GG Plus");
	}

	public void SetButtonSettingState()
	{
		// Each setting shows white when on and gray when off.
		if (this.gameSetting.SoundOn)
		{
			this.soundIcon.color = Color.white;
		}
		else
		{
			this.soundIcon.color = Color.gray;
		}
		if (this.gameSetting.MusicOn)
		{
			this.musicIcon.color = Color.white;
		}
		else
		{
			this.musicIcon.color = Color.gray;
		}
		if (this.gameSetting.VibrateOn)
		{
			this.vibrateIcon.color = Color.white;
		}
		else
		{
			this.vibrateIcon.color = Color.gray;
		}
	}

	public void MainMenu()
	{
		GC.Collect();
		Application.LoadLevel(1);
	}

	public void QuitGame()
	{
		Application.Quit();
	}

	private void OnDestroy()
	{
		// Hiding here pairs with the Show call in Start.
		this.PlusButton.Hide();
	}
}
