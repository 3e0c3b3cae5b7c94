/// <summary>
/// A skeleton in armour.
/// </summary>
public class ArmoredSkeleton : Enemy
{
}
