using UnityEngine;

/// <summary>
/// A skeleton clown.
/// </summary>
public class SkeletonClown : Enemy
{
	/// <summary>
	/// Takes the stats of slot 24 of the stat collection.
	/// </summary>
	public SkeletonClown(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(24, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
