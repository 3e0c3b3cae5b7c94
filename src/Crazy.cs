using System;
using System.Collections.Generic;

/// <summary>
/// Crazy, the hero who drops bananas.
/// </summary>
public class Crazy : Hero
{
	public List<Tile> BananaLocations { get; set; } = new List<Tile>();

	public void InitFrenzySkill()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
