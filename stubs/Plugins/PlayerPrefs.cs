// Stand-in for the PreviewLabs PlayerPrefs plug-in: a key/value store kept in one text file,
// playerprefs.txt in Application.persistentDataPath, one "key<TAB>value" line per key. Set* change
// the keys in memory; Flush writes them to the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		private static string filePath;
		private static Dictionary<string, string> values;

		private static string FilePath
		{
			get { return Path.Combine(UnityEngine.Application.persistentDataPath, "playerprefs.txt"); }
		}

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || filePath != FilePath)
				{
					filePath = FilePath;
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

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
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

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		/// <summary>
		/// "" for a key that is not kept.
		/// </summary>
		public static string GetString(string key)
		{
			string text;
			return Values.TryGetValue(key, out text) ? text : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value.Replace('\t', ' ').Replace('\n', ' ');
		}

		public static void Flush()
		{
			File.WriteAllLines(FilePath, Values.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}
}
