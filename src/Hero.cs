using System;

/// <summary>
/// A hero the player commands.
/// </summary>
public class Hero : Warrior
{
	public int CriticalChanceStat { get; set; }

	/// <summary>
	/// The chance of a critical hit, from 0 to 1: the stat is in percent.
	/// </summary>
	public static float CriticalCalculation(int stat)
	{
		return stat / 100f;
	}
}
