using UnityEngine;

/// <summary>
/// A giant boss whose stomp stuns heroes.
/// </summary>
public class GiantGiant : Enemy
{
	/// <summary>
	/// Takes the stats of slot 21 of the stat collection.
	/// </summary>
	public GiantGiant(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(21, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
		stomps = true;
	}
}
