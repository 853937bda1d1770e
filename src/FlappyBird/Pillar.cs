/*
 * Recycles a pillar once it falls 10 units behind the camera, jumping it 28 units ahead at a
 * random height within height and re-showing its reward item. GetReward broadcasts this pillar's
 * reward through a static event that every subscriber receives.
 */
using UnityEngine;

namespace FlappyBird
{
	public class Pillar : MonoBehaviour 
	{
		public delegate void GetFlappyItem(FlappyReward reward);

		public FlappyReward reward;

		public GameObject rewardItem;

		public Vector2 height;

		private Transform trans;

		private Transform transCam;

		public static event Pillar.GetFlappyItem getFlappyItem;

		private void Awake()
		{
			// Caching here works because Awake runs before OnEnable, which already reads trans.
			this.trans = base.transform;
			this.transCam = Camera.main.transform;
		}

		private void Update()
		{
			if (this.trans.position.x < this.transCam.position.x - 10f)
			{
				this.SetPosition();
				this.SetReward();
			}
		}

		public void SetPosition()
		{
			this.trans.position = new Vector3(this.trans.position.x + 28f, Random.Range(this.height.x, this.height.y), this.trans.position.z);
		}

		public void SetReward()
		{
			this.rewardItem.SetActive(true);
		}

		public void GetReward()
		{
			Pillar.getFlappyItem(this.reward);
		}

		private void OnTriggerEnter2D()
		{
		}

		private void OnEnable()
		{
			this.trans.position = new Vector3(this.trans.position.x, Random.Range(this.height.x, this.height.y), this.trans.position.z);
		}
	}
}
