using UnityEngine;

/// <summary>
/// A giant blob boss.
/// </summary>
public class MegaBlob : Enemy
{
	/// <summary>
	/// Takes the stats of slot 19 of the stat collection.
	/// </summary>
	public MegaBlob(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(19, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
