using System;
using System.Collections.Generic;
using System.IO;

namespace VELTARIXCatalogingAIToolkit
{
	/// <summary>
	/// Reads and writes "key=value" lines under "[section]" headers of an INI file. Section and
	/// key names match without regard to case.
	/// </summary>
	public static class IniReader
	{
		/// <summary>
		/// Sets value to the key's value, or to defaultValue when the file, the section or the key
		/// is missing; returns the length of the value set.
		/// </summary>
		public static int Read(string section, string key, string defaultValue, ref string value, string file)
		{
			value = defaultValue;
			if (File.Exists(file))
			{
				string[] lines = File.ReadAllLines(file);
				int index = FindKey(lines, FindSection(lines, section), key);
				if (index >= 0)
				{
					string line = lines[index];
					value = line.Substring(line.IndexOf('=') + 1).Trim();
				}
			}
			return value.Length;
		}

		/// <summary>
		/// Sets the key to value, adding the file, the section or the key when missing; returns
		/// false when the file can't be written.
		/// </summary>
		public static bool Write(string section, string key, string value, string file)
		{
			try
			{
				List<string> lines = new List<string>(File.Exists(file) ? File.ReadAllLines(file) : new string[0]);
				int sectionIndex = FindSection(lines, section);
				int keyIndex = FindKey(lines, sectionIndex, key);
				if (keyIndex >= 0)
				{
					lines[keyIndex] = key + "=" + value;
				}
				else if (sectionIndex >= 0)
				{
					lines.Insert(sectionIndex + 1, key + "=" + value);
				}
				else
				{
					lines.Add("[" + section + "]");
					lines.Add(key + "=" + value);
				}
				File.WriteAllLines(file, lines);
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return false;
			}
		}

		// Index of the section's header line, or -1.
		private static int FindSection(IList<string> lines, string section)
		{
			for (int index = 0; index < lines.Count; index++)
			{
				if (string.Equals(lines[index].Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase))
				{
					return index;
				}
			}
			return -1;
		}

		// Index of the key's line between the section's header and the next header, or -1.
		private static int FindKey(IList<string> lines, int sectionIndex, string key)
		{
			for (int index = sectionIndex + 1; sectionIndex >= 0 && index < lines.Count && !lines[index].Trim().StartsWith("["); index++)
			{
				int equals = lines[index].IndexOf('=');
				if (equals > 0 && string.Equals(lines[index].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
				{
					return index;
				}
			}
			return -1;
		}
	}
}
