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

	/// <summary>
	/// Takes the stats of slot 2 of the stat collection; his rock flies with him.
	/// </summary>
	public Keith(GameObject gameObject) : base(gameObject, 2)
	{
		flyingRock = new GameObject("flyingRock");
		flyingRock.transform.position = gameObject.transform.position;
		flyingRock.transform.parent = gameObject.transform;
	}

	public void InitRollingRockSkill()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}

	public IEnumerator SummonBall()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
