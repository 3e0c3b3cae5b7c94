using System;

/// <summary>
/// An enemy unit that chases the King.
/// </summary>
public class Enemy : Warrior
{
	public enum Type
	{
		CommonSkeleton,
		BomberSkeleton,
		ArmoredSkeleton,
		SkeletonClown,
		SkeletonDino,
		CommonZombie,
		BomberZombie,
		Blob,
		MegaBlob,
		Dragon,
		MageSkeleton,
		GiantGiant,
		Cyclops,
		LordAntagonist
	}

	public enum State
	{
		Idle,
		ChasingKing
	}

	public Enemy.State State_ { get; set; }
	public int HitPoints { get; set; }
	public int StartHitPoints { get; set; }
	public float StartWalkSpeed { get; set; }
	public int PriorityStat { get; set; }
	public bool MustUpdatePath { get; set; }

	/// <summary>
	/// An enemy's hit points: the stat times the level multiplier.
	/// </summary>
	public static float HitPointsCalculation(int stat, float multiplier)
	{
		return stat * multiplier;
	}

	/// <summary>
	/// Enemies reach on the same scale as heroes: a stat of 10 is one tile.
	/// </summary>
	public static new float RangeCalc(int stat)
	{
		return Character.RangeCalc(stat);
	}

	public void StartChasingKing()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
