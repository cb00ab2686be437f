/*
 * Holds an INI file's lines in memory, finds keys section by section, and writes the whole list
 * back to disk after each change. Int and bool reads go through the string read, so an absent or
 * unparsable value falls back to the caller's default. Int and bool writes store the value's
 * ToString form, e.g. "True" or "7".
 */
using System.Collections.Generic;
using System.IO;

namespace BLSoft
{
	/// <summary>
	/// A plain INI file: "[Section]" headers followed by "Key=Value" lines. The file is read once,
	/// and each write saves it.
	/// </summary>
	public class IniFile
	{
		private readonly string m_path;
		private readonly List<string> m_lines;

		public IniFile(string path)
		{
			m_path = path;
			// A missing file starts as an empty list; the file is created only by the first write.
			m_lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
		}

		public string ReadValue(string section, string key, string defaultValue)
		{
			int index = FindKey(section, key);
			if (index < 0)
			{
				return defaultValue;
			}

			// Everything after the first '=' is the value, so the line "Password=a=b" reads as
			// "a=b".
			return m_lines[index].Substring(m_lines[index].IndexOf('=') + 1).Trim();
		}

		public int ReadValue(string section, string key, int defaultValue)
		{
			int value;
			// An absent key reads as "", which fails to parse, so the default is returned.
			return int.TryParse(ReadValue(section, key, string.Empty), out value) ? value : defaultValue;
		}

		public bool ReadValue(string section, string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(ReadValue(section, key, string.Empty), out value) ? value : defaultValue;
		}

		public void WriteValue(string section, string key, string value)
		{
			string line = key + "=" + value;
			int index = FindKey(section, key);
			if (index >= 0)
			{
				m_lines[index] = line;
			}
			else
			{
				// The header match trims the line but is case-sensitive.
				int sectionIndex = m_lines.FindIndex(l => l.Trim() == "[" + section + "]");
				if (sectionIndex < 0)
				{
					// With no such section, a new header and the key are appended at the end of
					// the file.
					m_lines.Add("[" + section + "]");
					m_lines.Add(line);
				}
				else
				{
					// Scans to the next header or the end of the list, so the new key becomes the
					// last line of its section, after any blank lines in it.
					int end = sectionIndex + 1;
					while (end < m_lines.Count && !m_lines[end].Trim().StartsWith("["))
					{
						end++;
					}

					m_lines.Insert(end, line);
				}
			}

			// The whole file is rewritten on every write; all other lines are kept as they were
			// read.
			File.WriteAllLines(m_path, m_lines.ToArray());
		}

		public void WriteValue(string section, string key, int value)
		{
			WriteValue(section, key, value.ToString());
		}

		public void WriteValue(string section, string key, bool value)
		{
			WriteValue(section, key, value.ToString());
		}

		/// <summary>
		/// The line index of the key within the section, or -1.
		/// </summary>
		private int FindKey(string section, string key)
		{
			bool inSection = false;
			for (int i = 0; i < m_lines.Count; i++)
			{
				// Lines and key names are trimmed before comparing, so "  Port = 5" matches the
				// key "Port"; matching is case-sensitive.
				string line = m_lines[i].Trim();
				if (line.StartsWith("["))
				{
					// Every header line resets the state, so a key under a later section doesn't
					// match, and a key before any header never matches.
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
