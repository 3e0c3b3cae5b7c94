/// <summary>
/// Game-wide settings.
/// </summary>
public class Settings
{
	public enum LanguageType
	{
		English,
		Korean,
		Japanese,
		Chinese
	}

	public static LanguageType LANGUAGE_TYPE;

	public static bool FREEMIUM;
}
