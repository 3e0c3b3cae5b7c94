/// <summary>
/// A skeleton dinosaur.
/// </summary>
public class SkeletonDino : Enemy
{
}
