using UnityEngine;

/// <summary>
/// A skeleton mage that heals or speeds up the skeletons around it.
/// </summary>
public class MageSkeleton : Enemy
{
	public const float SPECIAL_INTERVAL = 8.0f;

	/// <summary>
	/// Seconds a cast of the special lasts.
	/// </summary>
	private const float SPECIAL_DURATION = 1.0F;

	public new enum Type
	{
		AOEHeal,
		SpeedBoost
	}

	private bool casting;
	private float specialTime;

	public MageSkeleton.Type type { get; set; }
	public float LastSpecialTime { get; set; }
	public bool SpecialActive { get; set; }
	public bool EffectOthers { get; set; }

	/// <summary>
	/// Takes the stats of slot 9 of the stat collection; it heals or speeds up, at random, and casts
	/// first SPECIAL_INTERVAL seconds after it came.
	/// </summary>
	public MageSkeleton(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(9, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
		type = (MageSkeleton.Type)UnityEngine.Random.Range(0, 2);
		LastSpecialTime = Time.time;
	}

	/// <summary>
	/// A cast LevelState started (SpecialActive) reaches the others once, at its start
	/// (EffectOthers), and lasts SPECIAL_DURATION seconds.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (SpecialActive)
		{
			EffectOthers = !casting;
			casting = true;
			specialTime += Time.deltaTime;
			if (specialTime >= SPECIAL_DURATION)
			{
				SpecialActive = casting = false;
				specialTime = 0;
			}
		}
	}
}
