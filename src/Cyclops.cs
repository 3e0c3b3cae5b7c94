using UnityEngine;

/// <summary>
/// A cyclops boss whose stomp stuns heroes.
/// </summary>
public class Cyclops : Enemy
{
	/// <summary>
	/// Takes the stats of slot 23 of the stat collection.
	/// </summary>
	public Cyclops(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(23, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
		stomps = true;
	}
}
