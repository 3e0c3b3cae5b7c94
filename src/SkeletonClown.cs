/// <summary>
/// A skeleton clown.
/// </summary>
public class SkeletonClown : Enemy
{
}
