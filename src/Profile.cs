/// <summary>
/// One player profile slot: name, play time, progress, blue orbs and skill levels.
/// </summary>
public class Profile
{
	public int Index { get; set; }
	public string Name { get; set; }
	public int Seconds { get; set; }
	public int HighestCompletedLevel { get; set; }
	public int LastCompletedLevel { get; set; }
	public int HighestCompletedBonusLevelPack1 { get; set; }
	public int HighestCompletedBonusLevelPack2 { get; set; }
	public int BlueOrbs { get; set; }
	public int[] skillLevels { get; set; } = new int[12];
}
