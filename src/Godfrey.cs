using System;
using UnityEngine;

/// <summary>
/// Godfrey, the hero who inspires and heals the King.
/// </summary>
public class Godfrey : Hero
{
	public int TelekinesisStat { get; set; }
	public int InspireHealing { get; set; }
	public bool HealKing { get; set; }
	public float FierceCreatureDuration { get; set; }
	public bool WaitForFierceCreatureTarget { get; set; }
	public bool CreateBadgerCloud { get; set; }
	public Vector3 badgerTargetPosition { get; set; }

	/// <summary>
	/// Takes the stats of slot 6 of the stat collection.
	/// </summary>
	public Godfrey(GameObject gameObject) : base(gameObject, 6)
	{
	}

	public void InitInspireSkill()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
