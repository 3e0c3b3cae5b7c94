using UnityEngine;

/// <summary>
/// A character that fights: heroes, the King and enemies.
/// </summary>
public class Warrior : Character
{
	private int rangeStat;

	public Character.NavigationType NavigationType_ { get; set; }
	public float Range { get; private set; }
	/// <summary>
	/// A frozen warrior stands still until the scene goes on.
	/// </summary>
	public bool Frozen { get; set; }

	public int RangeStat
	{
		get { return rangeStat; }
		set
		{
			rangeStat = value;
			Range = RangeCalc(value);
		}
	}

	public Warrior(GameObject gameObject) : base(gameObject)
	{
	}

	public void Freeze()
	{
		Frozen = true;
	}

	public override void Update()
	{
		if (!Frozen)
		{
			base.Update();
		}
	}
}
