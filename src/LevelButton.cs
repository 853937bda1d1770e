/*
 * Makes a level button visible and clickable; a passed level also shows its won flag, the current
 * one does not.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour
{
	public Image image;

	public GameObject wonFlag;

	public void MarkAsPassed()
	{
		base.gameObject.SetActive(true);
		this.image.raycastTarget = true;
		this.wonFlag.SetActive(true);
	}

	public void MarkAsCurrent()
	{
		base.gameObject.SetActive(true);
		this.image.raycastTarget = true;
	}
}
