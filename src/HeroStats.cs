/// <summary>
/// A hero's base stats.
/// </summary>
public class HeroStats
{
	public string name { get; set; }
	public int attackDamageStat { get; set; }
	public int attackSpeedStat { get; set; }
	public int rangeStat { get; set; }
	public int resilienceStat { get; set; }
	public int walkSpeedStat { get; set; }
	/// <summary>
	/// In percent: Hero.CriticalCalculation divides it by 100, so 25 gives a 0.25 chance of a
	/// critical hit.
	/// </summary>
	public int criticalChanceStat { get; set; }
	public int specialStat { get; set; }
}
