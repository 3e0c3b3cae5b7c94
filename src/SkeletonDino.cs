using UnityEngine;

/// <summary>
/// A skeleton dinosaur.
/// </summary>
public class SkeletonDino : Enemy
{
	/// <summary>
	/// Takes the stats of slot 15 of the stat collection.
	/// </summary>
	public SkeletonDino(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(15, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
