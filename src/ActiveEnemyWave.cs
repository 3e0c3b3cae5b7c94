using System;

/// <summary>
/// A wave of enemies that has entered the level.
/// </summary>
public class ActiveEnemyWave
{
	public bool ShoutInsideReady(float levelTime)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
