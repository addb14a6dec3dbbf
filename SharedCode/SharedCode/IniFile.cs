/*
 * Reads and writes key=value entries in one INI file whose path is held in fileLoc. Each read and
 * each write parses the whole file from disk through findKey, which locates the section and key.
 * Writes rewrite the whole file. Section and key names match without regard to case. A missing
 * file reads as empty and is created on the first write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IxneLia.SharedCode
{
    public class IniFile
    {
        private string fileLoc;
        // Stand-ins for kernel32's GetPrivateProfileStringA and WritePrivateProfileStringA, which
        // Mono has not got: the same calls on the INI file itself (sections and keys in any case).
        private static int GetPrivateProfileString(ref string lpAppName, ref string lpKeyName, ref string lpDefault, StringBuilder lpReturnedString, int nSize, ref string lpFileName)
        {
            // The default is used when the key is absent. A found value is taken after the first
            // '=', trimmed, and stripped of surrounding double quotes.
            string value = lpDefault;
            string[] lines = File.Exists(lpFileName) ? File.ReadAllLines(lpFileName) : new string[0];
            int keyLine = findKey(lines, lpAppName, lpKeyName, out int sectionEnd);
            if (keyLine >= 0)
                value = lines[keyLine].Substring(lines[keyLine].IndexOf('=') + 1).Trim().Trim('"');
            // The value is capped at nSize - 1 characters. With the 256-character buffer from
            // getIniParameter, at most 255 characters come back.
            if (value.Length > nSize - 1)
                value = value.Substring(0, nSize - 1);
            lpReturnedString.Length = 0;
            lpReturnedString.Append(value);
            // A key that is found with an empty value also returns 0, so getIniParameter reports
            // it as null, the same as a missing key.
            return keyLine >= 0 ? value.Length : 0;
        }

        private static bool WritePrivateProfileString(ref string lpAppName, ref string lpKeyName, ref string lpString, ref string lpFileName)
        {
            List<string> lines = new List<string>(File.Exists(lpFileName) ? File.ReadAllLines(lpFileName) : new string[0]);
            int keyLine = findKey(lines.ToArray(), lpAppName, lpKeyName, out int sectionEnd);
            // An existing line is replaced whole, using the key as passed, so any original spacing
            // or quoting is lost. A missing key goes after the last non-blank line of its section.
            // If the section is missing, a new section is appended at the end of the file.
            // Example: with lines "[A]", "x=1", "", "[B]", writing y=2 into A inserts it at index
            // 2, before the blank line.
            if (keyLine >= 0)
                lines[keyLine] = lpKeyName + "=" + lpString;
            else if (sectionEnd >= 0)
                lines.Insert(sectionEnd, lpKeyName + "=" + lpString);
            else
                lines.AddRange(new string[] { "[" + lpAppName + "]", lpKeyName + "=" + lpString });
            File.WriteAllLines(lpFileName, lines.ToArray());
            // This always returns true. File errors surface as exceptions instead.
            return true;
        }

        // The line of key in section, or -1; sectionEnd is the line after the section's last
        // entry, or -1 when the file has no such section.
        private static int findKey(string[] lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            // Lines are trimmed before matching. Non-blank lines without '=' still extend
            // sectionEnd, such as ";" comments. If a section header appears twice, sectionEnd
            // follows the later one. The first matching key in any copy of the section is
            // returned.
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = string.Equals(line.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        sectionEnd = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines that start with '=', so a key is never empty.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }

        public IniFile(string filePath)
        {
            fileLoc = filePath;
        }

        public IniFile()
        {
            fileLoc = "";
        }

        public string filePath
        {
            get
            {
                return fileLoc;
            }
            set
            {
                fileLoc = value;
            }
        }

        public string getIniParameter(string section, string parameter)
        {
            StringBuilder returnString = new StringBuilder(256);
            string defValue = "";
            // The call returns 0 when the key is missing or its value is empty, and null is
            // returned in both cases.
            if (GetPrivateProfileString(ref section, ref parameter, ref defValue, returnString, returnString.Capacity, ref fileLoc) != 0)
                return returnString.ToString();
            else
                return null;
        }

        public bool setIniParameter(string section, string parameter, string newValue)
        {
            return WritePrivateProfileString(ref section, ref parameter, ref newValue, ref fileLoc);
        }

        public void writeIniParameter(string section, string parameter, string newValue)
        {
            // The write result is discarded, and write errors propagate as exceptions.
            if (WritePrivateProfileString(ref section, ref parameter, ref newValue, ref fileLoc))
                return;
        }
    }
}
