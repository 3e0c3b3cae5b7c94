/// <summary>
/// Spud (Pato), the hero who boosts morale.
/// </summary>
public class Spud : Hero
{
	public int LootCrazyStat { get; set; }
	public int MoraleBoost { get; set; }
	public bool MoraleBoostReady { get; set; }
}
