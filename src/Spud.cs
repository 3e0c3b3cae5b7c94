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
	/// Screech: LevelState adds the skill's morale bonus to the morale bar.
	/// </summary>
	protected override void StartSkill(int field)
	{
		MoraleBoost = (int)SkillValue(1, 0);
		MoraleBoostReady = true;
	}
}
