using System.Xml.Serialization;

/// <summary>
/// One message of a dialog: who says it and what.
/// </summary>
public class DialogMessage
{
	[XmlAttribute]
	public string Speaker { get; set; }

	[XmlText]
	public string Text { get; set; }
}
