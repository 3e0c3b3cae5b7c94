using System;
using UnityEngine;

/// <summary>
/// The King the heroes protect and the enemies chase.
/// </summary>
public class King : Character
{
	public static Vector2 kingHPBarStart;
	public static Vector2 kingHPBarEnd;

	public static float HitPointsCalculation(int stat, float multiplier)
	{
		throw new NotImplementedException("Skills and the stat window");
	}

	public static float ArmorCalculation(int stat)
	{
		throw new NotImplementedException("Skills and the stat window");
	}
}
