/// <summary>
/// A giant boss whose stomp stuns heroes.
/// </summary>
public class GiantGiant : Enemy
{
	public bool CanStun { get; set; }
	public bool pendingParticle { get; set; }
}
