using UnityEngine;

/// <summary>
/// A power orb lying on the grid.
/// </summary>
public class PowerOrb
{
	public Vector2 GridCoordinates { get; set; }
	public GameObject GameObject_ { get; set; }
}
