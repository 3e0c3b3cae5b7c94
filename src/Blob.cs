/// <summary>
/// A blob.
/// </summary>
public class Blob : Enemy
{
}
