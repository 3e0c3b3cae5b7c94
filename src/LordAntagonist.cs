using System;

/// <summary>
/// The Lord Antagonist, the final boss.
/// </summary>
public class LordAntagonist : Enemy
{
	public void Heal()
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}

	public float HitpointsPercentage()
	{
		throw new NotImplementedException("Story: the helicopter and the seventeen level scripts");
	}
}
