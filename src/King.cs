using UnityEngine;

/// <summary>
/// The King the heroes protect and the enemies chase. He walks on the floor.
/// </summary>
public class King : Warrior
{
	public static Vector2 kingHPBarStart;
	public static Vector2 kingHPBarEnd;

	private int hitPointsStat;

	public int HitPoints { get; set; }
	public int StartHitPoints { get; private set; }

	public override int HitPointsStat
	{
		get { return hitPointsStat; }
		set
		{
			hitPointsStat = value;
			StartHitPoints = (int)HitPointsCalculation(value, 1);
		}
	}

	/// <summary>
	/// The King with the stats of slot 0 of the stat collection and full hit points. He has no range
	/// stat: he hits what stands on the next tile.
	/// </summary>
	public King(GameObject gameObject) : base(gameObject)
	{
		KingStats stats = (KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[0];
		AttackDamageStat = stats.attackDamageStat;
		AttackSpeedStat = stats.attackSpeedStat;
		ResilienceStat = stats.resilienceStat;
		WalkSpeedStat = stats.walkSpeedStat;
		HitPointsStat = stats.hitpointsStat;
		ArmorStat = stats.armorStat;
		RangeStat = 10;
		HitPoints = StartHitPoints;
		NavigationType_ = Character.NavigationType.Floor;
	}

	/// <summary>
	/// The King's hit points: the stat times the level multiplier.
	/// </summary>
	public static float HitPointsCalculation(int stat, float multiplier)
	{
		return stat * multiplier;
	}

	/// <summary>
	/// The share of each hit's damage that armor stops, below 1: a half at stat 100. The stat
	/// window shows it for enemies too.
	/// </summary>
	public static float ArmorCalculation(int stat)
	{
		return stat / (stat + 100f);
	}
}
