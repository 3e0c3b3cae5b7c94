using UnityEngine;

/// <summary>
/// The Lord Antagonist, the final boss.
/// </summary>
public class LordAntagonist : Enemy
{
	/// <summary>
	/// Takes the stats of slot 22 of the stat collection.
	/// </summary>
	public LordAntagonist(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(22, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}

	/// <summary>
	/// He gets back all his hit points.
	/// </summary>
	public void Heal()
	{
		HitPoints = StartHitPoints;
	}

	/// <summary>
	/// His hit points left, from 0 to 1 of his full health.
	/// </summary>
	public float HitpointsPercentage()
	{
		return (float)HitPoints / StartHitPoints;
	}
}
