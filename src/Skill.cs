using System.Collections;
using System.Xml.Serialization;

/// <summary>
/// One hero skill: its name, description, prices and upgrades.
/// </summary>
public class Skill
{
	public string name { get; set; }
	public string description { get; set; }
	public int[] prices { get; set; } = new int[0];
	[XmlArrayItem(typeof(SkillUpgrade))]
	public ArrayList skillUpgrades { get; set; } = new ArrayList();
}
