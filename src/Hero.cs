using System;

/// <summary>
/// A hero the player commands.
/// </summary>
public class Hero : Warrior
{
	public int CriticalChanceStat { get; set; }

	public static float CriticalCalculation(int stat)
	{
		throw new NotImplementedException("Skills and the stat window");
	}
}
