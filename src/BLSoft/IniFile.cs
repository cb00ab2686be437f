using System;
using System.Collections.Generic;
using System.IO;

namespace BLSoft
{
	/// <summary>
	/// A plain INI file: "[Section]" headers followed by "Key=Value" lines.
	/// </summary>
	public class IniFile
	{
		private readonly string m_path;

		public IniFile(string path)
		{
			m_path = path;
		}

		public string ReadValue(string section, string key, string defaultValue)
		{
			List<string> lines = ReadLines();
			int index = FindKey(lines, section, key);
			if (index < 0)
			{
				return defaultValue;
			}

			return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
		}

		public int ReadValue(string section, string key, int defaultValue)
		{
			int value;
			return int.TryParse(ReadValue(section, key, string.Empty), out value) ? value : defaultValue;
		}

		public bool ReadValue(string section, string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(ReadValue(section, key, string.Empty), out value) ? value : defaultValue;
		}

		public void WriteValue(string section, string key, string value)
		{
			List<string> lines = ReadLines();
			string line = key + "=" + value;
			int index = FindKey(lines, section, key);
			if (index >= 0)
			{
				lines[index] = line;
			}
			else
			{
				int sectionIndex = lines.FindIndex(l => l.Trim() == "[" + section + "]");
				if (sectionIndex < 0)
				{
					lines.Add("[" + section + "]");
					lines.Add(line);
				}
				else
				{
					int end = sectionIndex + 1;
					while (end < lines.Count && !lines[end].Trim().StartsWith("["))
					{
						end++;
					}

					lines.Insert(end, line);
				}
			}

			File.WriteAllLines(m_path, lines.ToArray());
		}

		public void WriteValue(string section, string key, int value)
		{
			WriteValue(section, key, value.ToString());
		}

		public void WriteValue(string section, string key, bool value)
		{
			WriteValue(section, key, value.ToString());
		}

		private List<string> ReadLines()
		{
			return File.Exists(m_path) ? new List<string>(File.ReadAllLines(m_path)) : new List<string>();
		}

		/// <summary>
		/// The line index of the key within the section, or -1.
		/// </summary>
		private static int FindKey(List<string> lines, string section, string key)
		{
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("["))
				{
					inSection = line == "[" + section + "]";
				}
				else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
				{
					return i;
				}
			}

			return -1;
		}
	}
}
