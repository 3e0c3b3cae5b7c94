using UnityEngine;

/// <summary>
/// A dragon boss.
/// </summary>
public class Dragon : Enemy
{
	/// <summary>
	/// Takes the stats of slot 20 of the stat collection; it flies over walls.
	/// </summary>
	public Dragon(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(20, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
		NavigationType_ = Character.NavigationType.Wall;
	}
}
