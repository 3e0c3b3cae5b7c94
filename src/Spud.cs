using System.Linq;
using UnityEngine;

/// <summary>
/// Spud (Pato), the hero who boosts morale.
/// </summary>
public class Spud : Hero
{
	public int LootCrazyStat { get; set; }
	public int MoraleBoost { get; set; }
	public bool MoraleBoostReady { get; set; }

	/// <summary>
	/// Takes the stats of slot 4 of the stat collection.
	/// </summary>
	public Spud(GameObject gameObject) : base(gameObject, 4, 10)
	{
	}

	/// <summary>
	/// Power Shot: the nearest enemy in Pato's range takes damage between the skill's Damage and
	/// MaxDamage. Screech: LevelState adds the skill's morale bonus to the morale bar.
	/// </summary>
	protected override void StartSkill(int field)
	{
		if (field == 0)
		{
			Enemy target = EnemiesNear(GameObject_.transform.position, Range).OrderBy(enemy => (enemy.Position2D - Position2D).sqrMagnitude).FirstOrDefault();
			if (target != null)
			{
				Hurt(target, Random.Range(SkillValue(0, 0), SkillValue(0, 1)));
			}
		}
		else
		{
			MoraleBoost = (int)SkillValue(1, 0);
			MoraleBoostReady = true;
		}
	}
}
