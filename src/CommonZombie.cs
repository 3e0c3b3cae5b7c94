using UnityEngine;

/// <summary>
/// A common zombie.
/// </summary>
public class CommonZombie : Enemy
{
	/// <summary>
	/// Takes the stats of slot 10 of the stat collection.
	/// </summary>
	public CommonZombie(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(10, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
