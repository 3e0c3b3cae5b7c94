/*
 * Checks PathFinder.FindPath on small hand-built grids. Grid turns text rows into tiles, and Path
 * runs the shared path finder between two of its cells. Each test then compares the returned list
 * of grid coordinates with the expected one. In every expected path the start tile is left out and
 * the goal comes last, and a goal the walker cannot reach gives an empty list.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PathFinderTests
{
	/// <summary>
	/// A grid from rows written top row first, as a level file writes them: '#' wall, '-' disabled.
	/// </summary>
	private static Tile[,] Grid(params string[] rows)
	{
		// The array is indexed [x, y], and its width comes from the first row, so every row must
		// be as long as that one. Text row 0 becomes the top: with three rows it lands at y = 2,
		// and the last text row lands at y = 0.
		Tile[,] grid = new Tile[rows[0].Length, rows.Length];
		for (int row = 0; row < rows.Length; row++)
		{
			for (int x = 0; x < rows[row].Length; x++)
			{
				Tile tile = new Tile(x, rows.Length - 1 - row);
				// Any character other than '#' and '-' gives an open floor tile.
				tile.WallEntity = rows[row][x] == '#' ? new WallPiece() : null;
				tile.Disabled = rows[row][x] == '-';
				grid[x, rows.Length - 1 - row] = tile;
			}
		}
		return grid;
	}

	private static List<Vector2> Path(Tile[,] grid, int fromX, int fromY, int toX, int toY, Character.NavigationType navigation, Character character = null)
	{
		return PathFinder.GetPathFinder().FindPath(grid, grid[fromX, fromY], grid[toX, toY], navigation, false, character);
	}

	[Fact]
	public void FloorGoesRoundTheWallsThatWallNavigationCrosses()
	{
		Tile[,] grid = Grid(
			".#.",
			".#.",
			"...");

		// Floor navigation from (0, 2) to (2, 2) goes down column 0, along row 0 and up column 2,
		// which makes six steps. Wall navigation crosses the wall at (1, 2) in two steps. A wall
		// tile as the goal gives Floor nothing.
		Assert.Equal(new[] { new Vector2(0, 1), new Vector2(0, 0), new Vector2(1, 0), new Vector2(2, 0), new Vector2(2, 1), new Vector2(2, 2) }, Path(grid, 0, 2, 2, 2, Character.NavigationType.Floor));
		Assert.Equal(new[] { new Vector2(1, 2), new Vector2(2, 2) }, Path(grid, 0, 2, 2, 2, Character.NavigationType.Wall));
		Assert.Empty(Path(grid, 0, 2, 1, 2, Character.NavigationType.Floor));
	}

	[Fact]
	public void DisabledTilesCutTheWayAndOtherUnitsAreWalkedRound()
	{
		// The disabled column x = 2 runs through both rows, so even Wall navigation finds no way
		// across it.
		Assert.Empty(Path(Grid("..-.", "..-."), 0, 0, 3, 0, Character.NavigationType.Wall));

		Tile[,] grid = Grid(
			"...",
			"...");
		Character walker = new Character(new GameObject("Walker"));
		grid[0, 1].UnitEntity = walker;
		grid[1, 1].UnitEntity = new Character(new GameObject("Other"));
		// The walker's own start tile does not block it, while the other unit at (1, 1) is walked
		// round through row 0. A goal tile with a unit on it can still be reached, as the next
		// assertion shows.
		Assert.Equal(new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(2, 0), new Vector2(2, 1) }, Path(grid, 0, 1, 2, 1, Character.NavigationType.Floor, walker));
		Assert.Equal(new[] { new Vector2(1, 1) }, Path(grid, 0, 1, 1, 1, Character.NavigationType.Floor, walker));
	}
}
