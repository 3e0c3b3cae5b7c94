using System;
using UnityEngine;

/// <summary>
/// A bomb a bomber skeleton dropped, ticking on one or two tiles.
/// </summary>
public class SkeletonBomb
{
	public bool Active { get; set; }
	public GameObject GameObject_ { get; set; }
	public Tile Tile1 { get; set; }
	public Tile Tile2 { get; set; }
	public float Timer { get; set; }

	public void Update()
	{
		throw new NotImplementedException("Hero skills and enemy specials");
	}
}
