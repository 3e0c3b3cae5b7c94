/// <summary>
/// A speech bubble over a character until a given time.
/// </summary>
public class Popup
{
	public string Text { get; set; }
	public Character Speaker { get; set; }
	public float Until { get; set; }
}
