/// <summary>
/// A giant blob boss.
/// </summary>
public class MegaBlob : Enemy
{
}
