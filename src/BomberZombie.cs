using UnityEngine;

/// <summary>
/// A zombie that explodes.
/// </summary>
public class BomberZombie : Enemy
{
	/// <summary>
	/// Takes the stats of slot 11 of the stat collection.
	/// </summary>
	public BomberZombie(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(11, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
