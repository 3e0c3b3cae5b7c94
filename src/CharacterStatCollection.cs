using System;
using System.Collections;

/// <summary>
/// The base stats of every character type, one entry per slot.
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

	public ArrayList StatCollection { get; set; } = new ArrayList();

	public static CharacterStatCollection GetCharacterStatCollection()
	{
		throw new NotImplementedException("Skills and the stat window");
	}

	public void SaveStats()
	{
		throw new NotImplementedException("Skills and the stat window");
	}
}
