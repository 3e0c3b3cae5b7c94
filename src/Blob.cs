using UnityEngine;

/// <summary>
/// A blob.
/// </summary>
public class Blob : Enemy
{
	/// <summary>
	/// Takes the stats of slot 12 of the stat collection.
	/// </summary>
	public Blob(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(12, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
