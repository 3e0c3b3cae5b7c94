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
	public Spud(GameObject gameObject) : base(gameObject, 4)
	{
	}
}
