using System;

/// <summary>
/// Amy, the hero who zaps and teleports.
/// </summary>
public class Amy : Hero
{
	public bool AwaitingZapLocation { get; set; }

	public void CloseActionCircleImmediately()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}

	public void Teleport(Tile tile)
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
