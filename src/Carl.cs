using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carl (Carlos), the hero who spits goop.
/// </summary>
public class Carl : Hero
{
	private Vector3 goopTarget;

	public int CorrosiveSpitStat { get; set; }
	public bool WaitForGoopTarget { get; set; }
	public bool CreateGoopTrash { get; set; }
	public float GoopTrashDuration { get; set; }
	public bool CommandSpitStorm { get; set; }

	/// <summary>
	/// The tile LevelState took for Goop: the goop comes there, and the enemies within the skill's
	/// range of it lose its damage each second while it lasts.
	/// </summary>
	public Vector3 GoopTargetPosition
	{
		get { return goopTarget; }
		set
		{
			goopTarget = value;
			CreateGoopTrash = true;
			StartArea(0, value, SkillValue(0, 2), GoopTrashDuration);
		}
	}

	/// <summary>
	/// Takes the stats of slot 3 of the stat collection.
	/// </summary>
	public Carl(GameObject gameObject) : base(gameObject, 3, 8)
	{
	}

	/// <summary>
	/// Goop asks LevelState for a target; Spit Storm has LevelState fire at the enemies in range.
	/// </summary>
	protected override void StartSkill(int field)
	{
		if (field == 0)
		{
			GoopTrashDuration = SkillValue(0, 1);
			WaitForGoopTarget = true;
		}
		else
		{
			CommandSpitStorm = true;
		}
	}

	/// <summary>
	/// Count projectiles shared out among the targets in turn, each doing the skill's damage.
	/// </summary>
	public void FireSpecialProjectiles(int count, List<Enemy> targets)
	{
		for (int i = 0; i < count && targets.Count > 0; i++)
		{
			Hurt(targets[i % targets.Count], SkillValue(1, 0));
		}
	}
}
