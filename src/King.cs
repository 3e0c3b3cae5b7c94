using System;
using UnityEngine;

/// <summary>
/// The King the heroes protect and the enemies chase.
/// </summary>
public class King : Character
{
	public static Vector2 kingHPBarStart;
	public static Vector2 kingHPBarEnd;

	/// <summary>
	/// The King's hit points: the stat times the level multiplier.
	/// </summary>
	public static float HitPointsCalculation(int stat, float multiplier)
	{
		return stat * multiplier;
	}

	/// <summary>
	/// The share of each hit's damage that armor stops, below 1: a half at stat 100. The stat
	/// window shows it for enemies too.
	/// </summary>
	public static float ArmorCalculation(int stat)
	{
		return stat / (stat + 100f);
	}
}
