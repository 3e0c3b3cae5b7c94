using UnityEngine;

/// <summary>
/// A bomb a skeleton sapper left behind, lying on one or two tiles. A tap arms it; it goes off
/// FUSE_TIME seconds later.
/// </summary>
public class SkeletonBomb
{
	public const float FUSE_TIME = 6.0F;

	public bool Active { get; set; }
	public GameObject GameObject_ { get; set; }
	public Tile Tile1 { get; set; }
	public Tile Tile2 { get; set; }
	public float Timer { get; set; } = FUSE_TIME;

	/// <summary>
	/// An armed bomb's fuse burns down.
	/// </summary>
	public void Update()
	{
		Timer -= Time.deltaTime;
	}
}
