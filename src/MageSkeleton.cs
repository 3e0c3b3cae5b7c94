using UnityEngine;

/// <summary>
/// A skeleton mage that heals or speeds up the skeletons around it.
/// </summary>
public class MageSkeleton : Enemy
{
	public const float SPECIAL_INTERVAL = 8.0f;

	public new enum Type
	{
		AOEHeal,
		SpeedBoost
	}

	public MageSkeleton.Type type { get; set; }
	public float LastSpecialTime { get; set; }
	public bool SpecialActive { get; set; }
	public bool EffectOthers { get; set; }

	/// <summary>
	/// Takes the stats of slot 9 of the stat collection.
	/// </summary>
	public MageSkeleton(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(9, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}
}
