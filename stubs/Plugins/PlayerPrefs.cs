// Stand-in for the PreviewLabs PlayerPrefs plug-in: a key/value store kept in one text file, one
// "key<TAB>value" line per key. The file is playerprefs.txt beside the program unless the environment
// variable PLAYERPREFS_FILE (or FilePath) names another.
using System;
using System.Collections.Generic;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		private static string filePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
		private static Dictionary<string, string> values;

		/// <summary>
		/// Setting it forgets the keys read so far; the next call reads the new file.
		/// </summary>
		public static string FilePath
		{
			get { return filePath; }
			set
			{
				filePath = value;
				values = null;
			}
		}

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
								values[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
							}
						}
					}
				}
				return values;
			}
		}

		private static string Unescape(string text)
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\\' && i + 1 < text.Length)
				{
					i++;
					result.Append(text[i] == 'n' ? '\n' : text[i]);
				}
				else
				{
					result.Append(text[i]);
				}
			}
			return result.ToString();
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return HasKey(key) && int.TryParse(Values[key], out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			return HasKey(key) ? Values[key] : string.Empty;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values)
			{
				lines.Add(pair.Key + "\t" + pair.Value.Replace("\\", "\\\\").Replace("\n", "\\n"));
			}
			File.WriteAllLines(filePath, lines);
		}
	}
}
