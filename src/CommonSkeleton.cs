using UnityEngine;

/// <summary>
/// A common skeleton.
/// </summary>
public class CommonSkeleton : Enemy
{
	/// <summary>
	/// Takes the stats of type's slot of the stat collection (CommonSkeleton: 7).
	/// </summary>
	public CommonSkeleton(CharacterStatCollection.CharacterType type, GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base((int)type, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
