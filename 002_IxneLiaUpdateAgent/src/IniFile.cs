using System.Runtime.InteropServices;
using System.Text;

namespace IxneLia.UpdateAgent
{
    public class IniFile
    {
        private string fileLoc;
        [DllImport("KERNEL32.DLL", EntryPoint="GetPrivateProfileStringA", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true)]
        private static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpAppName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault, StringBuilder lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);
        [DllImport("KERNEL32.DLL", EntryPoint="WritePrivateProfileStringA", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true)]
        private static extern bool WritePrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpAppName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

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
            if (WritePrivateProfileString(ref section, ref parameter, ref newValue, ref fileLoc))
                return;
        }
    }
}
