using UnityEngine;

/// <summary>
/// One square of the level grid: Game.Grid[x, y] lies at world (x * 10, 0, y * 10).
/// </summary>
public class Tile
{
	public const float SIZE = 10.0F;

	public Vector2 GridPosition { get; private set; }
	public Vector2 Position2D { get; private set; }
	public Vector3 WorldPosition { get; private set; }
	public bool Disabled { get; set; }
	public bool CarryingBomb { get; set; }
	/// <summary>
	/// The hero or King standing on the tile.
	/// </summary>
	public Character UnitEntity { get; set; }
	/// <summary>
	/// The wall on the tile; King and enemies walk only tiles without one.
	/// </summary>
	public WallPiece WallEntity { get; set; }
	public GameObject GroundBanana { get; set; }
	public GameObject Rubble { get; set; }

	public Tile(int x, int y)
	{
		GridPosition = new Vector2(x, y);
		Position2D = new Vector2(x * SIZE, y * SIZE);
		WorldPosition = new Vector3(x * SIZE, 0, y * SIZE);
	}

	/// <summary>
	/// The tile's square in world x and z, centred on its position.
	/// </summary>
	public Rect GetRectangle()
	{
		return new Rect(Position2D.x - SIZE / 2, Position2D.y - SIZE / 2, SIZE, SIZE);
	}
}
