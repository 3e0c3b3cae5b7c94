using UnityEngine;

/// <summary>
/// A hero the player commands. Heroes walk over walls.
/// </summary>
public class Hero : Warrior
{
	private int criticalChanceStat;

	public float CriticalChance { get; private set; }

	public int CriticalChanceStat
	{
		get { return criticalChanceStat; }
		set
		{
			criticalChanceStat = value;
			CriticalChance = CriticalCalculation(value);
		}
	}

	/// <summary>
	/// A hero with the stats of its slot in the stat collection (1-6).
	/// </summary>
	public Hero(GameObject gameObject, int statSlot) : base(gameObject)
	{
		HeroStats stats = (HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[statSlot];
		AttackDamageStat = stats.attackDamageStat;
		AttackSpeedStat = stats.attackSpeedStat;
		RangeStat = stats.rangeStat;
		ResilienceStat = stats.resilienceStat;
		WalkSpeedStat = stats.walkSpeedStat;
		CriticalChanceStat = stats.criticalChanceStat;
		NavigationType_ = Character.NavigationType.Wall;
	}

	/// <summary>
	/// The chance of a critical hit, from 0 to 1: the stat is in percent.
	/// </summary>
	public static float CriticalCalculation(int stat)
	{
		return stat / 100f;
	}
}
