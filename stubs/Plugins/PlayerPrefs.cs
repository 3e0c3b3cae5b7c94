// Stand-in for the PreviewLabs PlayerPrefs plug-in: a key/value store kept in one text file, one
// "key<TAB>value" line per key. The file is playerprefs.txt beside the program unless the environment
// variable PLAYERPREFS_FILE names another.
using System;
using System.Collections.Generic;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		private static readonly string filePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(filePath))
					{
						foreach (string line in File.ReadAllLines(filePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0)
							{
								values[line.Substring(0, tab)] = line.Substring(tab + 1);
							}
						}
					}
				}
				return values;
			}
		}

		/// <summary>
		/// 0 for a key that is not kept or not a number.
		/// </summary>
		public static int GetInt(string key)
		{
			string text;
			int value;
			return Values.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : 0;
		}
	}
}
