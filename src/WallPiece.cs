using UnityEngine;

/// <summary>
/// A wall on a tile: one of the map's, or one the player laid in building mode, which stands on
/// Tile_ and shows as GameObject_.
/// </summary>
public class WallPiece
{
	public Tile Tile_ { get; set; }
	public GameObject GameObject_ { get; set; }
}
