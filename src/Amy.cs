using System;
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
	public Amy(GameObject gameObject) : base(gameObject, 1)
	{
	}

	public void CloseActionCircleImmediately()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}

	public void Teleport(Tile tile)
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
