/*
 * Runs a Flappy Bird round. It spawns seven pillars spaced along x and tallies items collected
 * through the pillars' static reward event into on-screen counters. Start, game-over and restart
 * are each passed on through an array of UnityEvents. StartGame and Restart reuse the spawned
 * pillars, putting them back at their starting slots with fresh random heights.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

namespace FlappyBird
{
	public class FlappyController : MonoBehaviour 
	{
		private int collectedCoin;

		private int collectedGem;

		private int collectedSword;

		public GameData gameData;

		public GameObject prefabPillar;

		public Vector2 height;

		public float pillarDistance;

		[SerializeField]
		private List<Transform> listPillar = new List<Transform>();

		public UnityEvent[] startGame;

		public UnityEvent[] gameOver;

		public UnityEvent[] restartEvent;

		[Header("UI Collected Item")]
		public Text textCollectedCoin;

		public Text textCollectedGem;

		public Text textCollectedSword;

		public Text textScore;

		public Text highestScore;

		private void Awake()
		{
			// The event is static, so OnDestroy removes this handler again to keep it from
			// outliving the object.
			Pillar.getFlappyItem += this.GetFlappyReward;
		}

		private void OnDestroy()
		{
			Pillar.getFlappyItem -= this.GetFlappyReward;
		}

		private void Start()
		{
			this.GeneratePillars();
		}

		private void ResetLevel()
		{
		}

		private void GeneratePillars()
		{
			for (int i = 0; i < 7; i++)
			{
				// Pillar i sits at x = 10 + i * pillarDistance, so a distance of 4 gives 10, 14,
				// and so on up to 34.
				GameObject pillar = UnityEngine.Object.Instantiate<GameObject>(this.prefabPillar, new Vector3(10f + i * this.pillarDistance, base.transform.position.y, base.transform.position.z), Quaternion.identity);
				this.listPillar.Add(pillar.transform);
			}
		}

		private void ShowResult()
		{
		}

		private void GetFlappyReward(FlappyReward reward)
		{
			switch (reward.item)
			{
			// Each item type adds the reward's value to its own running total and refreshes only
			// its own label.
			case FlappyItem.COIN:
				this.collectedCoin += reward.value;
				this.textCollectedCoin.text = this.collectedCoin.ToString();
				break;
			case FlappyItem.GEM:
				this.collectedGem += reward.value;
				this.textCollectedGem.text = this.collectedGem.ToString();
				break;
			case FlappyItem.SWORD:
				this.collectedSword += reward.value;
				this.textCollectedSword.text = this.collectedSword.ToString();
				break;
			}
		}

		public void Gameover()
		{
			for (int i = 0; i < this.gameOver.Length; i++)
			{
				this.gameOver[i].Invoke();
			}
		}

		public void StartGame()
		{
			if (this.listPillar.Count == 0)
			{
				this.GeneratePillars();
			}
			else
			{
				// The first pillar's height range is used for every pillar when picking new random
				// y values.
				Vector2 pillarHeight = this.listPillar[0].GetComponent<Pillar>().height;
				for (int i = 0; i < this.listPillar.Count; i++)
				{
					// These are the same x slots as GeneratePillars, but z is set to 0 rather than
					// this object's z.
					this.listPillar[i].position = new Vector3(10f + i * this.pillarDistance, Random.Range(pillarHeight.x, pillarHeight.y), 0f);
				}
			}
			for (int j = 0; j < this.startGame.Length; j++)
			{
				this.startGame[j].Invoke();
			}
		}

		public void Restart()
		{
			for (int i = 0; i < this.restartEvent.Length; i++)
			{
				this.restartEvent[i].Invoke();
			}
			// Restart events fire before the pillars are moved back.
			Vector2 pillarHeight = this.listPillar[0].GetComponent<Pillar>().height;
			for (int j = 0; j < this.listPillar.Count; j++)
			{
				this.listPillar[j].position = new Vector3(10f + j * this.pillarDistance, Random.Range(pillarHeight.x, pillarHeight.y), 0f);
			}
		}
	}
}
