using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The twelve hero skills bought in the skill window, read once from Resources/Skills.xml. A
/// skill's index is character * 2 + field in SkillWindow's character order. The file names each
/// text by its Language field (SKILL_NAME_*, SKILL_DESC_*, SKILL_ATTR_*), which is replaced by that
/// field's text of the current language when the file is read.
/// </summary>
public class Skills
{
	private static Skills skills;

	private Skill[] skillList;

	public static Skills GetSkills()
	{
		if (skills == null)
		{
			TextAsset file = (TextAsset)Resources.Load("Skills");
			XmlSerializer serializer = new XmlSerializer(typeof(Skill[]), new XmlRootAttribute("Skills"));
			skills = new Skills();
			skills.skillList = (Skill[])serializer.Deserialize(new StringReader(file.text));
			foreach (Skill skill in skills.skillList)
			{
				skill.name = LanguageText(skill.name);
				skill.description = LanguageText(skill.description);
				foreach (SkillUpgrade upgrade in skill.skillUpgrades)
				{
					upgrade.name = LanguageText(upgrade.name);
				}
			}
		}
		return skills;
	}

	public Skill GetSkill(int index)
	{
		return skillList[index];
	}

	private static string LanguageText(string key)
	{
		return (string)typeof(Language).GetField(key).GetValue(null);
	}
}
