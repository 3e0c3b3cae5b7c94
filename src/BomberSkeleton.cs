using UnityEngine;

/// <summary>
/// A skeleton sapper that carries a bomb: it goes off when he reaches the King, else he leaves it
/// behind where he falls.
/// </summary>
public class BomberSkeleton : Enemy
{
	public bool ReachedKing { get; private set; }

	/// <summary>
	/// Takes the stats of slot 8 of the stat collection.
	/// </summary>
	public BomberSkeleton(GameObject gameObject, int hitPointsLevel, int damageLevel, int speedLevel, ActiveEnemyWave wave) : base(8, gameObject, hitPointsLevel, damageLevel, speedLevel, wave)
	{
	}

	/// <summary>
	/// Reaching the King, the sapper blows himself up with his bomb.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (Opponent is King)
		{
			ReachedKing = true;
			HitPoints = 0;
		}
	}
}
