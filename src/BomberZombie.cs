/// <summary>
/// A zombie that explodes.
/// </summary>
public class BomberZombie : Enemy
{
}
