using UnityEngine;

/// <summary>
/// A giant boss whose stomp stuns heroes.
/// </summary>
public class GiantGiant : Enemy
{
	public bool CanStun { get; set; }
	public bool pendingParticle { get; set; }

	/// <summary>
	/// Takes the stats of slot 21 of the stat collection.
	/// </summary>
	public GiantGiant(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(21, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
