using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shortest-path search over the level grid, in steps to the four neighbouring tiles.
/// </summary>
public class PathFinder
{
	private static PathFinder instance;
	public Tile[,] Grid { get; set; }

	public static PathFinder GetPathFinder()
	{
		if (instance == null)
		{
			instance = new PathFinder();
		}
		return instance;
	}

	/// <summary>
	/// The grid coordinates of the tiles from the one after start to target; empty when target is
	/// start or cannot be reached. Floor navigation walks tiles without a wall, Wall navigation any
	/// tile; neither walks a disabled tile. Unless ignoreUnits, a tile another unit stands on is
	/// passed round (it may still be the target).
	/// </summary>
	public List<Vector2> FindPath(Tile[,] grid, Tile start, Tile target, Character.NavigationType navigationType, bool ignoreUnits, Character character)
	{
		List<Vector2> path = new List<Vector2>();
		int width = grid.GetLength(0);
		int height = grid.GetLength(1);
		Tile[,] cameFrom = new Tile[width, height];
		Queue<Tile> open = new Queue<Tile>();
		cameFrom[(int)start.GridPosition.x, (int)start.GridPosition.y] = start;
		open.Enqueue(start);
		while (open.Count > 0)
		{
			Tile tile = open.Dequeue();
			if (tile == target)
			{
				for (Tile step = target; step != start; step = cameFrom[(int)step.GridPosition.x, (int)step.GridPosition.y])
				{
					path.Insert(0, step.GridPosition);
				}
				return path;
			}
			foreach (Vector2 direction in new Vector2[] { new Vector2(1, 0), new Vector2(-1, 0), new Vector2(0, 1), new Vector2(0, -1) })
			{
				int x = (int)(tile.GridPosition.x + direction.x);
				int y = (int)(tile.GridPosition.y + direction.y);
				if (x < 0 || y < 0 || x >= width || y >= height || cameFrom[x, y] != null)
				{
					continue;
				}
				Tile next = grid[x, y];
				if (next.Disabled || (navigationType == Character.NavigationType.Floor && next.WallEntity != null))
				{
					continue;
				}
				if (!ignoreUnits && next != target && next.UnitEntity != null && next.UnitEntity != character)
				{
					continue;
				}
				cameFrom[x, y] = tile;
				open.Enqueue(next);
			}
		}
		return path;
	}
}
