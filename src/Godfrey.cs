using UnityEngine;

/// <summary>
/// Godfrey, the hero who inspires and heals the King.
/// </summary>
public class Godfrey : Hero
{
	/// <summary>
	/// The reach of the badger cloud; the enemies under it are hurt once a second, from half a second
	/// after it came.
	/// </summary>
	private const float CLOUD_RADIUS = 15.0F;

	private Vector3 badgerTarget;
	private float cloudTimeLeft;
	private float cloudHitWait;

	public int TelekinesisStat { get; set; }
	public int InspireHealing { get; set; }
	public bool HealKing { get; set; }
	public float FierceCreatureDuration { get; set; }
	public bool WaitForFierceCreatureTarget { get; set; }
	public bool CreateBadgerCloud { get; set; }

	/// <summary>
	/// The tile LevelState took for Fierce Creature: the cloud comes there.
	/// </summary>
	public Vector3 badgerTargetPosition
	{
		get { return badgerTarget; }
		set
		{
			badgerTarget = value;
			CreateBadgerCloud = true;
			cloudTimeLeft = FierceCreatureDuration;
			cloudHitWait = 0.5F;
		}
	}

	/// <summary>
	/// Takes the stats of slot 6 of the stat collection.
	/// </summary>
	public Godfrey(GameObject gameObject) : base(gameObject, 6, 4)
	{
	}

	public void InitInspireSkill()
	{
		MakeSkillReady(0);
	}

	/// <summary>
	/// Inspire heals the King by the skill's value; Fierce Creature asks LevelState for a target.
	/// </summary>
	protected override void StartSkill(int field)
	{
		if (field == 0)
		{
			InspireHealing = (int)SkillValue(0, 0);
			HealKing = true;
		}
		else
		{
			FierceCreatureDuration = SkillValue(1, 1);
			WaitForFierceCreatureTarget = true;
		}
	}

	/// <summary>
	/// While the badger cloud lasts, the enemies under it lose the skill's damage each second.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (cloudTimeLeft > 0 && !Frozen)
		{
			cloudTimeLeft -= Time.deltaTime;
			cloudHitWait -= Time.deltaTime;
			if (cloudHitWait <= 0)
			{
				cloudHitWait = 1;
				foreach (Enemy enemy in EnemiesNear(badgerTarget, CLOUD_RADIUS))
				{
					Hurt(enemy, SkillValue(1, 0));
				}
			}
		}
	}
}
