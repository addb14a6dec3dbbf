using System;
using System.IO;
using IxneLia.SharedCode;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Settings kept in an ini file, read and written through IniFile: [Section] lines, then
	/// key=value lines; section and key names are not case sensitive. The file is IxneLia.ini in
	/// the program's folder until setFilename names another. Every read goes to the file, so a
	/// change made by another program is seen.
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
		/// Returns null when the file, the section or the key is missing, or the value is empty.
		/// </summary>
		public static string getSetting(string section, string key)
		{
			lock (fileLock)
			{
				return new IniFile(filename).getIniParameter(section, key);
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
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename)));
				new IniFile(filename).setIniParameter(section, key, value);
			}
		}
	}
}
