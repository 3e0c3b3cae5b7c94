using UnityEngine;

/// <summary>
/// The animated tutorial hand pointing at what to touch: it bobs at the spot a hint gives until
/// Stop hides it.
/// </summary>
public class HandSystem
{
	private const float BOB_PIXELS = 10f;

	private static HandSystem instance;

	private readonly Texture hand = (Texture)Resources.Load("Textures/UI/Tutorial_Hand");
	private bool pointing;
	private Vector2 position;
	private float scale;
	private float time;

	public static HandSystem GetHandSystem()
	{
		if (instance == null)
		{
			instance = new HandSystem();
		}
		return instance;
	}

	/// <summary>
	/// Shows the hand at position (GUI pixels), its side scale times the screen width.
	/// </summary>
	public void Point(Vector2 position, float scale)
	{
		this.position = position;
		this.scale = scale;
		pointing = true;
	}

	public void Stop()
	{
		pointing = false;
	}

	public void Update()
	{
		time += Time.deltaTime;
	}

	public void OnGUI()
	{
		if (pointing)
		{
			float side = scale * Screen.width;
			GUI.DrawTexture(new Rect(position.x, position.y + BOB_PIXELS * Mathf.Sin(time * 2f * Mathf.PI), side, side), hand);
		}
	}
}
