using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Keith, the hero who rolls rocks.
/// </summary>
public class Keith : Hero
{
	public int RockOutStat { get; set; }
	public bool pendingRollingRock { get; set; }
	public bool pendingRollingRockEnd { get; set; }
	public GameObject flyingRock { get; set; }
	public GameObject rollingStoneBall { get; set; }
	public GameObject summonParticle { get; set; }

	public void InitRollingRockSkill()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}

	public IEnumerator SummonBall()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
