/// <summary>
/// A level's layout and waves as read from its XML file.
/// </summary>
public class Level
{
	public int Rubble { get; set; }
}
