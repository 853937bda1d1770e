/*
 * Shows one random tip, then after half a second starts an asynchronous load of build index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class CanvasLoading : MonoBehaviour
{
	public Text textTipsNTricks;

	public TipsAndTricks tipsAndTricksData;

	public float loadingTime;

	private void Awake()
	{
		// Integer Random.Range excludes its upper bound, so the index runs from 0 to Count minus
		// 1.
		this.textTipsNTricks.text = this.tipsAndTricksData.listTipsAndTricks[UnityEngine.Random.Range(0, this.tipsAndTricksData.listTipsAndTricks.Count)].tipContent;
	}

	private IEnumerator Start()
	{
		GC.Collect();
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevelAsync(2);
	}
}
