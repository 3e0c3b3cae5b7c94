/// <summary>
/// The bonus a morale round gives.
/// </summary>
public enum BonusType
{
	None,
	Speed,
	Damage,
	Range
}
