using UnityEngine;

/// <summary>
/// A gate enemies come through: it stands open for a while after each wave came through.
/// </summary>
public class Gate
{
	private const float OPEN_SECONDS = 2.0F;

	private float openTime;

	public Vector2 GridCoordinates { get; set; }
	public GameObject GameObject_ { get; set; }

	public void Open()
	{
		openTime = OPEN_SECONDS;
	}

	/// <summary>
	/// The gate's sprite plays its open animation (1) while it stands open, else its closed one (0).
	/// </summary>
	public void Update()
	{
		openTime -= Time.deltaTime;
		GameObject_.GetComponent<Sprite>().PlayAnim(openTime > 0 ? 1 : 0);
	}
}
