using System.Collections;

/// <summary>
/// One hero skill: its name, description, prices and upgrades.
/// </summary>
public class Skill
{
	public string name { get; set; }
	public string description { get; set; }
	public int[] prices { get; set; } = new int[0];
	public ArrayList skillUpgrades { get; set; } = new ArrayList();
}
