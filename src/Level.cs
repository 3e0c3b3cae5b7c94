using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// A level's layout and waves as read from its XML file (Resources/Levels/LevelN.xml). Each row is
/// one line of tiles, the first row at the top of the map (y = Height - 1) and the last at y = 0;
/// x counts from the left. One character a tile:
///   '.' floor, '#' wall, '-' disabled (off the map),
///   'K' the King's tile (floor), 'I' the Inn (wall), 'G' a gate (floor),
///   'O' / 'o' a power orb on floor / wall, 'R' / 'r' rubble on floor / wall.
///   'g' Godfrey, 'c' Crazy: a hero there from the start, on a wall.
/// Gates and power orbs are numbered in reading order, top row first.
/// </summary>
public class Level
{
	public int Rubble { get; set; }

	[XmlArrayItem("Row")]
	public List<string> Rows { get; set; } = new List<string>();

	[XmlArrayItem("Wave")]
	public List<EnemyWave> Waves { get; set; } = new List<EnemyWave>();
}
