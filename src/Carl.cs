using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carl (Carlos), the hero who spits goop.
/// </summary>
public class Carl : Hero
{
	/// <summary>
	/// The reach of the goop and the share of their walk speed that the enemies in it keep.
	/// </summary>
	private const float GOOP_RADIUS = 15.0F;
	private const float GOOP_SLOW = 0.5F;

	private Vector3 goopTarget;
	private float goopTimeLeft;
	private List<Enemy> slowed = new List<Enemy>();

	public int CorrosiveSpitStat { get; set; }
	public bool WaitForGoopTarget { get; set; }
	public bool CreateGoopTrash { get; set; }
	public float GoopTrashDuration { get; set; }
	public bool CommandSpitStorm { get; set; }

	/// <summary>
	/// The tile LevelState took for Goop: the goop comes there.
	/// </summary>
	public Vector3 GoopTargetPosition
	{
		get { return goopTarget; }
		set
		{
			goopTarget = value;
			CreateGoopTrash = true;
			goopTimeLeft = GoopTrashDuration;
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

	/// <summary>
	/// While the goop lasts, the enemies in it walk slower; those that leave it walk as before.
	/// </summary>
	public override void Update()
	{
		base.Update();
		foreach (Enemy enemy in slowed)
		{
			enemy.WalkSpeed = enemy.StartWalkSpeed;
		}
		slowed = goopTimeLeft > 0 ? EnemiesNear(goopTarget, GOOP_RADIUS) : new List<Enemy>();
		foreach (Enemy enemy in slowed)
		{
			enemy.WalkSpeed = enemy.StartWalkSpeed * GOOP_SLOW;
		}
		goopTimeLeft -= Time.deltaTime;
	}
}
