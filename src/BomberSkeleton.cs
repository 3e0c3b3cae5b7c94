/// <summary>
/// A skeleton that drops bombs.
/// </summary>
public class BomberSkeleton : Enemy
{
}
