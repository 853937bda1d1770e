// Stand-in for the Anti-Cheat Toolkit (CodeStage.AntiCheat.ObscuredTypes): ObscuredInt and ObscuredFloat
// hold the value as it is; ObscuredPrefs keeps its values in PlayerPrefs as they are, unencrypted.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		private int value;

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt { value = value };
		}

		public static implicit operator int(ObscuredInt obscured)
		{
			return obscured.value;
		}

		public override string ToString()
		{
			return this.value.ToString();
		}
	}

	public struct ObscuredFloat
	{
		private float value;

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat { value = value };
		}

		public static implicit operator float(ObscuredFloat obscured)
		{
			return obscured.value;
		}

		public override string ToString()
		{
			return this.value.ToString();
		}
	}

	public static class ObscuredPrefs
	{
		public static bool GetBool(string key, bool defaultValue = false)
		{
			return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
		}

		public static void DeleteAll()
		{
			PlayerPrefs.DeleteAll();
		}
	}
}
