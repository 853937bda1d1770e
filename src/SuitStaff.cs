/*
 * Data holders with public fields only and no behaviour.
 */
using System;

[Serializable]
public class SuitStaff
{
	public int DamagePlus;
	public int ArmorPlus;
	public int MaxHealthPlus;
	public float CritPlus;
	public float SpeedPlus;
}

[Serializable]
public class UpgradeSuitPrice
{
}
