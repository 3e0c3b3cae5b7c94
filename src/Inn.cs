using UnityEngine;

/// <summary>
/// The Inn building of a level.
/// </summary>
public class Inn
{
	public GameObject GameObject_ { get; set; }
}
