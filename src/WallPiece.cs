/// <summary>
/// A wall the player placed in building mode.
/// </summary>
public class WallPiece
{
}
