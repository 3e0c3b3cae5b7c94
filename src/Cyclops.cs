/// <summary>
/// A cyclops boss whose stomp stuns heroes.
/// </summary>
public class Cyclops : Enemy
{
	public bool CanStun { get; set; }
	public bool pendingParticle { get; set; }
}
