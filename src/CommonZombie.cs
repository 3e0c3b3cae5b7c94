/// <summary>
/// A common zombie.
/// </summary>
public class CommonZombie : Enemy
{
}
