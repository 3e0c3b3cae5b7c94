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

	public static float HitPointsCalculation(int stat, float multiplier)
	{
		throw new NotImplementedException("Skills and the stat window");
	}

	public static new float RangeCalc(int stat)
	{
		throw new NotImplementedException("Skills and the stat window");
	}

	public void StartChasingKing()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
