/*
 * Sends a Home Screen click event with the caller's label through the AndroidGoogleAnalytics
 * instance.
 */
using UnityEngine;

public class AnalyticsManager : MonoBehaviour
{
	public void AnalyticsHomeScreen(string label)
	{
		SA_Singleton<AndroidGoogleAnalytics>.Instance.SendEvent("Home Screen", "Click", label);
	}
}
