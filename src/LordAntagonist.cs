using System;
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

	public void Heal()
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}

	public float HitpointsPercentage()
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}
}
