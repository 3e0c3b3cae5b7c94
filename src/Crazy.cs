using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Crazy, the hero who drops bananas.
/// </summary>
public class Crazy : Hero
{
	public List<Tile> BananaLocations { get; set; } = new List<Tile>();

	/// <summary>
	/// Takes the stats of slot 5 of the stat collection.
	/// </summary>
	public Crazy(GameObject gameObject) : base(gameObject, 5)
	{
	}

	public void InitFrenzySkill()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
