using UnityEngine;

/// <summary>
/// One queued hint: its text, an optional picture, where it shows (GUI pixels, top-left), and the
/// size of the pointing hand as a share of the screen width (0 for no hand).
/// </summary>
public class Hint
{
	public string Text { get; set; }
	public bool Tutorial { get; set; }
	public Texture Texture { get; set; }
	public Vector2 Position { get; set; }
	public float Scale { get; set; }
}
