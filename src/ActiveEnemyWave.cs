using System.Collections.Generic;

/// <summary>
/// A wave of enemies that has entered the level. It is destroyed once its last enemy is gone.
/// </summary>
public class ActiveEnemyWave
{
	/// <summary>
	/// Seconds its enemies are inside before they shout.
	/// </summary>
	private const float SHOUT_INSIDE_DELAY = 3.0F;

	private float entryTime;

	public List<Enemy> Enemies { get; private set; }
	public bool Destroyed { get; set; }

	public ActiveEnemyWave(float entryTime)
	{
		this.entryTime = entryTime;
		Enemies = new List<Enemy>();
	}

	public bool ShoutInsideReady(float levelTime)
	{
		return levelTime >= entryTime + SHOUT_INSIDE_DELAY;
	}
}
