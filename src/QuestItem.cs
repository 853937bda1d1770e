/*
 * Fills one quest row from values handed in by RewardController: an icon for the quest type, the
 * progress text, the reward amount and icon, and which progress button is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestItem : MonoBehaviour
{
	public RewardController rewardController;

	[Header("Button Progress")]
	public Button buttonGetReward;

	public GameObject buttonFinished;

	public GameObject buttonNotFinished;

	[Header("Quest")]
	public Text questContent;

	public Image questIcon;

	[Header("Reward")]
	public Text rewardValue;

	public Image rewardIcon;

	public void UpdateQuestStatus(QuestType questType, string content, RewardType type, int value, bool finished, bool gotReward)
	{
		// Quest types not listed here keep whatever icon was already set.
		switch (questType)
		{
		case QuestType.KILLCREEP:
			this.questIcon.sprite = this.rewardController.killCreep;
			break;
		case QuestType.KILLBOSS:
			this.questIcon.sprite = this.rewardController.killBoss;
			break;
		case QuestType.UPLEVEL:
			this.questIcon.sprite = this.rewardController.upLevel;
			break;
		case QuestType.USESPIN:
			this.questIcon.sprite = this.rewardController.useSpin;
			break;
		case QuestType.UPGRADEHERO:
			this.questIcon.sprite = this.rewardController.upgradeHero;
			break;
		case QuestType.LEARNSKILL:
			this.questIcon.sprite = this.rewardController.learnSkill;
			break;
		}
		this.questContent.text = content;
		this.rewardValue.text = value.ToString();
		// If the quest is finished and the reward was taken, the claim button is hidden. If it is
		// finished but unclaimed, the claim button is enabled and the not-finished marker hidden.
		// An unfinished quest shows that marker.
		if (finished)
		{
			if (gotReward)
			{
				this.buttonGetReward.gameObject.SetActive(false);
			}
			else
			{
				this.buttonGetReward.enabled = true;
				this.buttonNotFinished.SetActive(false);
			}
		}
		else
		{
			this.buttonNotFinished.SetActive(true);
		}
		// Reward types not listed here leave the previous sprite in place.
		switch (type)
		{
		case RewardType.GEM:
			this.rewardIcon.sprite = this.rewardController.gemSprite;
			break;
		case RewardType.COIN:
			this.rewardIcon.sprite = this.rewardController.coinSprite;
			break;
		case RewardType.EXP:
			this.rewardIcon.sprite = this.rewardController.expSprite;
			break;
		case RewardType.SWORD:
			this.rewardIcon.sprite = this.rewardController.swordSprite;
			break;
		}
		// Resizes the icon's rect to the pixel size of the sprite just assigned.
		this.rewardIcon.SetNativeSize();
	}
}
