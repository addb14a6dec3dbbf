using Microsoft.Win32;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Reads values from the registry.
	/// </summary>
	public class RegistryUtil
	{
		public enum AccessType
		{
			HKEY_CURRENT_USER,
			HKEY_LOCAL_MACHINE
		}

		/// <summary>
		/// Reads from HKEY_LOCAL_MACHINE; "" when the key or value is missing.
		/// </summary>
		public static string GetValue(string key, string name)
		{
			return GetValue(key, name, "", AccessType.HKEY_LOCAL_MACHINE);
		}

		/// <summary>
		/// The value as a string, or defaultValue when the key or value is missing.
		/// </summary>
		public static string GetValue(string key, string name, string defaultValue, AccessType access)
		{
			RegistryKey root = access == AccessType.HKEY_CURRENT_USER ? Registry.CurrentUser : Registry.LocalMachine;
			using (RegistryKey subKey = root.OpenSubKey(key.TrimEnd('\\')))
			{
				if (subKey == null)
				{
					return defaultValue;
				}
				object value = subKey.GetValue(name);
				return value == null ? defaultValue : value.ToString();
			}
		}
	}
}
