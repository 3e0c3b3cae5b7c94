using UnityEngine;

/// <summary>
/// Godfrey, the hero who inspires and heals the King.
/// </summary>
public class Godfrey : Hero
{
	/// <summary>
	/// The reach of the badger cloud.
	/// </summary>
	private const float CLOUD_RADIUS = 15.0F;

	private Vector3 badgerTarget;

	public int TelekinesisStat { get; set; }
	public int InspireHealing { get; set; }
	public bool HealKing { get; set; }
	public float FierceCreatureDuration { get; set; }
	public bool WaitForFierceCreatureTarget { get; set; }
	public bool CreateBadgerCloud { get; set; }

	/// <summary>
	/// The tile LevelState took for Fierce Creature: the cloud comes there, and the enemies under it
	/// lose the skill's damage each second while it lasts.
	/// </summary>
	public Vector3 badgerTargetPosition
	{
		get { return badgerTarget; }
		set
		{
			badgerTarget = value;
			CreateBadgerCloud = true;
			StartArea(1, value, CLOUD_RADIUS, FierceCreatureDuration);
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
}
