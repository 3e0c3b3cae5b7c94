using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carl (Carlos), the hero who spits goop.
/// </summary>
public class Carl : Hero
{
	public int CorrosiveSpitStat { get; set; }
	public bool WaitForGoopTarget { get; set; }
	public bool CreateGoopTrash { get; set; }
	public Vector3 GoopTargetPosition { get; set; }
	public float GoopTrashDuration { get; set; }
	public bool CommandSpitStorm { get; set; }

	/// <summary>
	/// Takes the stats of slot 3 of the stat collection.
	/// </summary>
	public Carl(GameObject gameObject) : base(gameObject, 3)
	{
	}

	public void FireSpecialProjectiles(int count, List<Enemy> targets)
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
