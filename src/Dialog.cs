using System.Xml.Serialization;

/// <summary>
/// One story dialog of Resources/Dialogs.xml: its number and its messages in order.
/// </summary>
public class Dialog
{
	[XmlAttribute]
	public int Number { get; set; }

	[XmlElement("Message")]
	public DialogMessage[] Messages { get; set; }
}
