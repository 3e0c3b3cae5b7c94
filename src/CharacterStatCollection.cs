using System.Collections;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The base stats of every character type, one entry per slot in the order StatUpdater documents
/// (0 the King, 1-6 the heroes, 7-12 the enemies, 13-18 the other enemy types, 19-25 the bosses).
/// Read from Resources/Stats.xml, or from the copy SaveStats wrote beside the PlayerPrefs file.
/// </summary>
public class CharacterStatCollection
{
	public enum CharacterType
	{
		King,
		Amy,
		Keith,
		Carl,
		Spud,
		Crazy,
		Godfrey,
		CommonSkeleton,
		BomberSkeleton,
		MageSkeleton,
		CommonZombie,
		BomberZombie,
		Blob,
		MegaBlob,
		Dragon,
		GiantGiant,
		LordAntagonist,
		Cyclops,
		SkeletonClown,
		ArmoredSkeleton
	}

	private static CharacterStatCollection characterStatCollection;

	[XmlArrayItem(typeof(KingStats)), XmlArrayItem(typeof(HeroStats)), XmlArrayItem(typeof(EnemyStats))]
	public ArrayList StatCollection { get; set; } = new ArrayList();

	private static string SavedFilePath
	{
		get { return Path.Combine(Application.persistentDataPath, "Stats.xml"); }
	}

	/// <summary>
	/// The collection Game.Awake loaded.
	/// </summary>
	public static CharacterStatCollection GetCharacterStatCollection()
	{
		return characterStatCollection;
	}

	/// <summary>
	/// Reads the saved copy if there is one, else Resources/Stats.xml. Game.Awake calls it at
	/// each start.
	/// </summary>
	public static void LoadCharacterStatCollection()
	{
		string text = File.Exists(SavedFilePath) ? File.ReadAllText(SavedFilePath) : ((TextAsset)Resources.Load("Stats")).text;
		characterStatCollection = (CharacterStatCollection)new XmlSerializer(typeof(CharacterStatCollection)).Deserialize(new StringReader(text));
	}

	public void SaveStats()
	{
		using (StreamWriter writer = new StreamWriter(SavedFilePath))
		{
			new XmlSerializer(typeof(CharacterStatCollection)).Serialize(writer, this);
		}
	}
}
