using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// A wave of enemies waiting in a level: it enters at gate Gate once WaitTime seconds of level time
/// have passed since the wave before it entered.
/// </summary>
public class EnemyWave
{
	[XmlAttribute]
	public int Gate { get; set; }

	[XmlAttribute]
	public float WaitTime { get; set; }

	[XmlElement("Enemy")]
	public List<Enemy.Type> Enemies { get; set; } = new List<Enemy.Type>();
}
