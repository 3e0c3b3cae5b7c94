using System;

/// <summary>
/// A character that fights: heroes and enemies.
/// </summary>
public class Warrior : Character
{
	public Character.NavigationType NavigationType_ { get; set; }
	public int RangeStat { get; set; }
	public bool Frozen { get; set; }

	public void Freeze()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
