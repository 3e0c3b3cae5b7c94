/// <summary>
/// A dragon boss.
/// </summary>
public class Dragon : Enemy
{
}
