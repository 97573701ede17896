using System;
using System.Collections.Generic;
using System.IO;

namespace Utility
{
	// The instrument's INI file at ApplicationSettings.iniPathInstrument, read afresh on each call;
	// sections and keys match without case, as Windows' profile functions do.
	public static class IniFiles
	{
		public static string ReadInstrumentIni(string section, string key)
		{
			if (!File.Exists(ApplicationSettings.iniPathInstrument))
			{
				return null;
			}
			List<string> lines = new List<string>(File.ReadAllLines(ApplicationSettings.iniPathInstrument));
			int end;
			int line = FindKey(lines, section, key, out end);
			return line < 0 ? null : lines[line].Substring(lines[line].IndexOf('=') + 1).Trim();
		}

		public static void WriteInstrumentIni(string section, string key, string value)
		{
			string path = ApplicationSettings.iniPathInstrument;
			List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
			int end;
			int line = FindKey(lines, section, key, out end);
			if (line >= 0)
			{
				lines[line] = key + "=" + value;
			}
			else if (end >= 0)
			{
				lines.Insert(end, key + "=" + value);
			}
			else
			{
				lines.Add("[" + section + "]");
				lines.Add(key + "=" + value);
			}
			File.WriteAllLines(path, lines);
		}

		// The line of the key in the section, or -1; end is where a new key of that section goes, or -1 when there is no such section.
		private static int FindKey(List<string> lines, string section, string key, out int end)
		{
			end = -1;
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++)
			{
				string text = lines[i].Trim();
				if (text.StartsWith("[") && text.EndsWith("]"))
				{
					inSection = string.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
					if (inSection && end < 0)
					{
						end = i + 1;
					}
				}
				else if (inSection && text.Length > 0)
				{
					end = i + 1;
					int equals = text.IndexOf('=');
					if (equals > 0 && string.Equals(text.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
					{
						return i;
					}
				}
			}
			return -1;
		}
	}
}
