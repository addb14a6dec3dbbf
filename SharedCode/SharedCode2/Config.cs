using System;
using System.Collections;
using System.IO;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Settings kept in an ini file: [Section] lines, then key=value lines. Section and key names
	/// are not case sensitive. The file is IxneLia.ini in the program's folder until setFilename
	/// names another. Every read goes to the file, so a change made by another program is seen.
	/// </summary>
	public class Config
	{
		public enum YesNoOption
		{
			Yes,
			No
		}

		private static string filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini");
		private static object fileLock = new object();

		/// <summary>
		/// Names the settings file; a Windows path's backslashes become this system's separator.
		/// </summary>
		public static void setFilename(string path)
		{
			filename = path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public static bool YesNoOptionToBoolean(YesNoOption option)
		{
			return option == YesNoOption.Yes;
		}

		public static YesNoOption BooleanToYesNoOption(bool value)
		{
			return value ? YesNoOption.Yes : YesNoOption.No;
		}

		/// <summary>
		/// Returns null when the file, the section or the key is missing.
		/// </summary>
		public static string getSetting(string section, string key)
		{
			lock (fileLock)
			{
				ArrayList lines = ReadLines();
				int start = FindSection(lines, section);
				if (start < 0)
				{
					return null;
				}
				int index = FindKey(lines, start, key);
				if (index < 0)
				{
					return null;
				}
				string line = (string)lines[index];
				return line.Substring(line.IndexOf('=') + 1).Trim();
			}
		}

		public static string getSetting(string section, string key, string defaultValue)
		{
			string value = getSetting(section, key);
			return value == null ? defaultValue : value;
		}

		/// <summary>
		/// true/false, yes/no and 1/0 are read; anything else gives the default.
		/// </summary>
		public static bool getBooleanSetting(string section, string key, bool defaultValue)
		{
			string value = getSetting(section, key, "").ToLower();
			if (value == "true" || value == "yes" || value == "1")
			{
				return true;
			}
			if (value == "false" || value == "no" || value == "0")
			{
				return false;
			}
			return defaultValue;
		}

		public static int getIntegerSetting(string section, string key, int defaultValue)
		{
			int result;
			if (int.TryParse(getSetting(section, key, ""), out result))
			{
				return result;
			}
			return defaultValue;
		}

		/// <summary>
		/// Reads the value as a name of the enum type; a value that names no member gives the default.
		/// </summary>
		public static object getEnumSetting(string section, string key, Type enumType, object defaultValue)
		{
			string value = getSetting(section, key, "");
			foreach (string name in Enum.GetNames(enumType))
			{
				if (String.Compare(name, value, true) == 0)
				{
					return Enum.Parse(enumType, name);
				}
			}
			return defaultValue;
		}

		/// <summary>
		/// Writes the value, keeping every other line of the file; a missing section is added at
		/// the end and a missing key at the end of its section.
		/// </summary>
		public static void SetSetting(string section, string key, string value)
		{
			lock (fileLock)
			{
				ArrayList lines = ReadLines();
				int start = FindSection(lines, section);
				if (start < 0)
				{
					lines.Add("[" + section + "]");
					lines.Add(key + "=" + value);
				}
				else
				{
					int index = FindKey(lines, start, key);
					if (index >= 0)
					{
						lines[index] = key + "=" + value;
					}
					else
					{
						int end = start + 1;
						for (int i = start + 1; i < lines.Count && !IsSection((string)lines[i]); i++)
						{
							if (((string)lines[i]).Trim() != "")
							{
								end = i + 1;
							}
						}
						lines.Insert(end, key + "=" + value);
					}
				}
				string dir = Path.GetDirectoryName(Path.GetFullPath(filename));
				Directory.CreateDirectory(dir);
				File.WriteAllLines(filename, (string[])lines.ToArray(typeof(string)));
			}
		}

		private static ArrayList ReadLines()
		{
			if (!File.Exists(filename))
			{
				return new ArrayList();
			}
			return new ArrayList(File.ReadAllLines(filename));
		}

		private static bool IsSection(string line)
		{
			line = line.Trim();
			return line.StartsWith("[") && line.EndsWith("]");
		}

		/// <summary>
		/// The index of the section's header line, or -1.
		/// </summary>
		private static int FindSection(ArrayList lines, string section)
		{
			for (int i = 0; i < lines.Count; i++)
			{
				string line = ((string)lines[i]).Trim();
				if (IsSection(line) && String.Compare(line.Substring(1, line.Length - 2).Trim(), section, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The index of the key's line within the section that starts at the given header, or -1.
		/// Lines starting with ';' are comments.
		/// </summary>
		private static int FindKey(ArrayList lines, int start, string key)
		{
			for (int i = start + 1; i < lines.Count; i++)
			{
				string line = ((string)lines[i]).Trim();
				if (IsSection(line))
				{
					break;
				}
				int eq = line.IndexOf('=');
				if (!line.StartsWith(";") && eq > 0 && String.Compare(line.Substring(0, eq).Trim(), key, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
