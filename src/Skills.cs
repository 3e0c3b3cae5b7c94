using System;

/// <summary>
/// The twelve hero skills bought in the skill window.
/// </summary>
public class Skills
{
	public static Skills GetSkills()
	{
		throw new NotImplementedException("Skills and the stat window");
	}

	public Skill GetSkill(int index)
	{
		throw new NotImplementedException("Skills and the stat window");
	}
}
