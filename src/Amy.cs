using UnityEngine;

/// <summary>
/// Amy, the hero who zaps and teleports.
/// </summary>
public class Amy : Hero
{
	public bool AwaitingZapLocation { get; set; }

	/// <summary>
	/// Takes the stats of slot 1 of the stat collection.
	/// </summary>
	public Amy(GameObject gameObject) : base(gameObject, 1, 2)
	{
	}

	/// <summary>
	/// Zap: LevelState asks for a wall tile to teleport to.
	/// </summary>
	protected override void StartSkill(int field)
	{
		AwaitingZapLocation = true;
	}
}
