using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shortest-path search over the level grid.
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

	public List<Vector2> FindPath(Tile[,] grid, Tile start, Tile target, Character.NavigationType navigationType, bool ignoreUnits, Character character)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
