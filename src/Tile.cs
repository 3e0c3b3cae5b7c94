using System;
using UnityEngine;

/// <summary>
/// One square of the level grid.
/// </summary>
public class Tile
{
	public Vector2 Position2D { get; set; }
	public Vector3 WorldPosition { get; set; }
	public bool Disabled { get; set; }
	public bool CarryingBomb { get; set; }
	public Character UnitEntity { get; set; }
	public WallPiece WallEntity { get; set; }
	public GameObject GroundBanana { get; set; }

	public Rect GetRectangle()
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
