/// <summary>
/// One upgradable value of a skill, with a value per skill level.
/// </summary>
public class SkillUpgrade
{
	public string name { get; set; }
	public float[] Values { get; set; } = new float[0];
}
