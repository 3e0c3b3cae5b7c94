/// <summary>
/// A wave of enemies waiting in a level.
/// </summary>
public class EnemyWave
{
	public float WaitTime { get; set; }
}
