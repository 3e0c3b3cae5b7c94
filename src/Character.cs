using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of every unit in a level: the King, the heroes and the enemies.
/// </summary>
public class Character
{
	public enum NavigationType
	{
		Floor,
		Wall
	}

	public enum AnimationType
	{
		IdleDown,
		WalkDown,
		Special1
	}

	/// <summary>
	/// The width of a tile in world units.
	/// </summary>
	private const float TILE_SIZE = 10f;

	public GameObject GameObject_ { get; set; }
	public Sprite Sprite_ { get; set; }
	public GameObject Shadow { get; set; }
	public GameObject skill2Plane { get; set; }
	public Tile CurrentTile { get; set; }
	public Tile NextTile { get; set; }
	public Tile TargetTile { get; set; }
	public Vector2 Position2D { get; set; }
	public Vector3 previousPosition { get; set; }
	public List<Vector2> PathCoordinates { get; set; } = new List<Vector2>();
	public List<GameObject> PathMarks { get; set; } = new List<GameObject>();
	public bool ReachedNewTile { get; set; }
	public bool Movable { get; set; }
	public bool WalkEnabled { get; set; }
	public bool Attacking { get; set; }
	public bool Disabled { get; set; }
	public bool ReadyToStun { get; set; }
	public float StunnedTime { get; set; }
	public float WalkSpeed { get; set; }
	public string Shout { get; set; }
	public int AttackDamageStat { get; set; }
	public int AttackSpeedStat { get; set; }
	public int ResilienceStat { get; set; }
	public int WalkSpeedStat { get; set; }
	public int HitPointsStat { get; set; }
	public int ArmorStat { get; set; }

	/// <summary>
	/// Damage per hit: the stat times the level multiplier.
	/// </summary>
	public static float AttackDamageCalculation(int stat, float multiplier)
	{
		return stat * multiplier;
	}

	/// <summary>
	/// Seconds between hits: 4 at stat 0 (the King's fixed value in the stat window), 2 at 10 and
	/// 1 at 30.
	/// </summary>
	public static float AttackSpeedCalculation(int stat)
	{
		return 4f / (1f + stat / 10f);
	}

	/// <summary>
	/// Reach in world units: a stat of 10 is one tile, and a tile is 10 world units wide.
	/// </summary>
	public static float RangeCalc(int stat)
	{
		return stat / 10f * TILE_SIZE;
	}

	/// <summary>
	/// The share of a stun's time that the character stays stunned: 1 at stat 0, a half at 100.
	/// </summary>
	public static float ResilienceCalculation(int stat)
	{
		return 100f / (100f + stat);
	}

	/// <summary>
	/// World units per second: a stat of 10 walks one tile a second.
	/// </summary>
	public static float WalkSpeedCalculation(int stat)
	{
		return stat / 10f * TILE_SIZE;
	}

	public void ChangeAnimation(Character.AnimationType type)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void StartMoving()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void Stun(float seconds)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void EndStun()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}

	public void StunOpponets(List<Character> characters)
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}

	public void Update()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
