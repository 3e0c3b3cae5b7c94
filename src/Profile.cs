using PreviewLabs;

/// <summary>
/// One player profile slot: name, play time, progress, blue orbs and skill levels. Slot i is kept in
/// PlayerPrefs under the keys "Profile{i}_" plus the member's name.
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

	/// <summary>
	/// The profile kept in slot index; an empty slot (Seconds 0) when none is kept.
	/// </summary>
	public static Profile Load(int index)
	{
		Profile profile = new Profile();
		profile.Index = index;
		profile.Name = PlayerPrefs.GetString(Key(index, "Name"));
		profile.Seconds = PlayerPrefs.GetInt(Key(index, "Seconds"));
		profile.HighestCompletedLevel = PlayerPrefs.GetInt(Key(index, "HighestCompletedLevel"));
		profile.LastCompletedLevel = PlayerPrefs.GetInt(Key(index, "LastCompletedLevel"));
		profile.HighestCompletedBonusLevelPack1 = PlayerPrefs.GetInt(Key(index, "HighestCompletedBonusLevelPack1"));
		profile.HighestCompletedBonusLevelPack2 = PlayerPrefs.GetInt(Key(index, "HighestCompletedBonusLevelPack2"));
		profile.BlueOrbs = PlayerPrefs.GetInt(Key(index, "BlueOrbs"));
		for (int i = 0; i < profile.skillLevels.Length; i++)
		{
			profile.skillLevels[i] = PlayerPrefs.GetInt(Key(index, "skillLevel" + i));
		}
		return profile;
	}

	public void Save()
	{
		PlayerPrefs.SetString(Key(Index, "Name"), Name ?? string.Empty);
		PlayerPrefs.SetInt(Key(Index, "Seconds"), Seconds);
		PlayerPrefs.SetInt(Key(Index, "HighestCompletedLevel"), HighestCompletedLevel);
		PlayerPrefs.SetInt(Key(Index, "LastCompletedLevel"), LastCompletedLevel);
		PlayerPrefs.SetInt(Key(Index, "HighestCompletedBonusLevelPack1"), HighestCompletedBonusLevelPack1);
		PlayerPrefs.SetInt(Key(Index, "HighestCompletedBonusLevelPack2"), HighestCompletedBonusLevelPack2);
		PlayerPrefs.SetInt(Key(Index, "BlueOrbs"), BlueOrbs);
		for (int i = 0; i < skillLevels.Length; i++)
		{
			PlayerPrefs.SetInt(Key(Index, "skillLevel" + i), skillLevels[i]);
		}
		PlayerPrefs.Flush();
	}

	public static string Key(int index, string member)
	{
		return "Profile" + index + "_" + member;
	}
}
