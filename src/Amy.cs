using UnityEngine;

/// <summary>
/// Amy, the hero who zaps and teleports.
/// </summary>
public class Amy : Hero
{
	/// <summary>
	/// Seconds the nuclear arrow flies while the tilt steers its place of impact.
	/// </summary>
	private const float ARROW_TIME = 2.0F;

	private GameObject nuclearArrowTarget;
	private float arrowTimeLeft;

	public bool AwaitingZapLocation { get; set; }

	/// <summary>
	/// Takes the stats of slot 1 of the stat collection.
	/// </summary>
	public Amy(GameObject gameObject) : base(gameObject, 1, 2)
	{
	}

	/// <summary>
	/// Zap reaches tile: it lies within the skill's range of Amy.
	/// </summary>
	public bool ZapReaches(Tile tile)
	{
		return (tile.Position2D - Position2D).sqrMagnitude <= SkillValue(0, 0) * SkillValue(0, 0);
	}

	/// <summary>
	/// Zap: LevelState asks for a wall tile to teleport to. Nuclear Arrow: its place of impact starts
	/// where Amy stands.
	/// </summary>
	protected override void StartSkill(int field)
	{
		if (field == 0)
		{
			AwaitingZapLocation = true;
		}
		else
		{
			nuclearArrowTarget = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/NuclearArrowTarget"), GameObject_.transform.position, Quaternion.identity);
			nuclearArrowTarget.name = "NuclearArrowTarget";
			arrowTimeLeft = ARROW_TIME;
		}
	}

	/// <summary>
	/// While the nuclear arrow flies, the device's tilt steers its place of impact; when it lands,
	/// each enemy within the skill's range of it takes damage between the skill's Damage and MaxDamage.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (nuclearArrowTarget == null || Frozen)
		{
			return;
		}
		nuclearArrowTarget.transform.position = TiltSteered(nuclearArrowTarget.transform.position);
		arrowTimeLeft -= Time.deltaTime;
		if (arrowTimeLeft <= 0)
		{
			foreach (Enemy enemy in EnemiesNear(nuclearArrowTarget.transform.position, SkillValue(1, 2)))
			{
				Hurt(enemy, Random.Range(SkillValue(1, 0), SkillValue(1, 1)));
			}
			UnityEngine.Object.Destroy(nuclearArrowTarget);
			nuclearArrowTarget = null;
		}
	}
}
