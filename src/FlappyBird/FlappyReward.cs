/*
 * A serializable reward: which item is given, and how many.
 */
using System;

namespace FlappyBird
{
	public enum FlappyItem
	{
		COIN,
		GEM,
		SWORD
	}

	[Serializable]
	public class FlappyReward
	{
		public FlappyItem item;

		public int value;
	}
}
