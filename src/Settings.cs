using System.Globalization;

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

	/// <summary>
	/// The language of the system's UI culture; English for any language the game has no texts for.
	/// </summary>
	public static LanguageType LANGUAGE_TYPE
	{
		get
		{
			switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
			{
			case "ko":
				return LanguageType.Korean;
			case "ja":
				return LanguageType.Japanese;
			case "zh":
				return LanguageType.Chinese;
			default:
				return LanguageType.English;
			}
		}
	}

	public static readonly bool FREEMIUM = true;
}
