using UnityEngine;

/// <summary>
/// A skeleton in armour.
/// </summary>
public class ArmoredSkeleton : Enemy
{
	/// <summary>
	/// Takes the stats of slot 25 of the stat collection.
	/// </summary>
	public ArmoredSkeleton(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(25, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
