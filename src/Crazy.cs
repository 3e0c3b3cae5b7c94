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
	public Crazy(GameObject gameObject) : base(gameObject, 5, 6)
	{
	}

	public void InitFrenzySkill()
	{
		MakeSkillReady(0);
	}

	/// <summary>
	/// In his frenzy Crazy throws bananas on the floor tiles around him that have none; LevelState
	/// lays them one a frame.
	/// </summary>
	protected override void StartSkill(int field)
	{
		Tile[,] grid = PathFinder.GetPathFinder().Grid;
		for (int x = (int)CurrentTile.GridPosition.x - 1; x <= CurrentTile.GridPosition.x + 1; x++)
		{
			for (int y = (int)CurrentTile.GridPosition.y - 1; y <= CurrentTile.GridPosition.y + 1; y++)
			{
				if (x >= 0 && y >= 0 && x < grid.GetLength(0) && y < grid.GetLength(1)
					&& grid[x, y].WallEntity == null && !grid[x, y].Disabled && grid[x, y].GroundBanana == null)
				{
					BananaLocations.Add(grid[x, y]);
				}
			}
		}
	}
}
