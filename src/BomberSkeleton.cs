using UnityEngine;

/// <summary>
/// A skeleton that drops bombs.
/// </summary>
public class BomberSkeleton : Enemy
{
	/// <summary>
	/// Takes the stats of slot 8 of the stat collection.
	/// </summary>
	public BomberSkeleton(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(8, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
