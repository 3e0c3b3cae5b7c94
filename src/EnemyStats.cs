/// <summary>
/// An enemy type's base stats.
/// </summary>
public class EnemyStats
{
	public string name { get; set; }
	public int attackDamageStat { get; set; }
	public int attackSpeedStat { get; set; }
	public int resilienceStat { get; set; }
	public int walkSpeedStat { get; set; }
	public int hitpointsStat { get; set; }
	/// <summary>
	/// Crush Armor sets a live enemy's ArmorStat to 0, and Hurt cuts skill damage by the enemy's
	/// Armor, as a share from 0 to 1.
	/// </summary>
	public int armorStat { get; set; }
	public int rangeStat { get; set; }
	public int priorityStat { get; set; }
}
