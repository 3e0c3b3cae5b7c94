using UnityEngine;

/// <summary>
/// A zombie that explodes.
/// </summary>
public class BomberZombie : Enemy
{
	private bool exploded;

	/// <summary>
	/// Takes the stats of slot 11 of the stat collection.
	/// </summary>
	public BomberZombie(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(11, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}

	/// <summary>
	/// Once defeated it explodes, once: LevelState has it stun the heroes and the King near it
	/// before it leaves the level.
	/// </summary>
	public override bool ReadyToStun
	{
		get { return HitPoints <= 0 && !exploded; }
		set { exploded = !value; }
	}
}
