using System;
using UnityEngine;

/// <summary>
/// A common skeleton.
/// </summary>
public class CommonSkeleton : Enemy
{
	public CommonSkeleton(CharacterStatCollection.CharacterType type, GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave)
	{
		throw new NotImplementedException("A level runs: levels, grid, paths, characters and waves");
	}
}
