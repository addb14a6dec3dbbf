using System;

namespace IxneLia.WordController2
{
    public class WordControllerFactory
    {
        #region Fields and Properties
        /// <summary>
        /// -1 means the version has not been detected yet. The getter below runs detection only
        /// while the value is still -1.
        /// </summary>
        static int _officeVersionNumber = -1;
        /// <summary>
        /// null means not yet read. Detection fills this field and the version number in one call.
        /// </summary>
        static string _wordStartUpFolder = null;

        /// <summary>
        /// Allow or prevent the use of Microsoft Word 2007.
        /// 
        /// 'true' value is suggested; unless the mandatory assemblies necessary for working with Microsoft Word 2007 aren't installed.
        /// </summary>
        /// <returns></returns>
        public static bool AllowWord2007()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2007", true);
        }

        /// <summary>
        /// Allow or prevent the use of Microsoft Word 2010.
        /// 
        /// 'true' value is suggested; unless the mandatory assemblies necessary for working with Microsoft Word 2010 aren't installed.
        /// </summary>
        /// <returns></returns>
        public static bool AllowWord2010()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2010", true);
        }

        /// <summary>
        /// Allow or prevent the use of Microsoft Word 2013.
        /// 
        /// 'true' value is suggested; unless the mandatory assemblies necessary for working with Microsoft Word 2013 aren't installed.
        /// </summary>
        /// <returns></returns>
        public static bool AllowWord2013()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2013", true);
        }

        /// <summary>
        /// As with the other versions, the setting is read with true as its default.
        /// </summary>
        public static bool AllowWord2016()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2016", true);
        }

        static void setWordControllerFactoryProperties()
        {
            // Getting Office Version
            dynamic objWordApp;
            string sOfficeVersion;
            string sSepChar;
            string sCompanyName;
            // Starting Word through automation is slow, and each detection launches a new instance
            // that is closed again below.
            objWordApp = Microsoft.VisualBasic.Interaction.CreateObject("Word.Application", "");

            // detect word version and find the decimal separator
            sOfficeVersion = "";
            sSepChar = "";
            try
            {
                sOfficeVersion = (string)objWordApp.Version;
                sSepChar = SharedCode2.RegistryUtil.GetValue("Control Panel\\International\\", "sDecimal", null, SharedCode2.RegistryUtil.AccessType.HKEY_CURRENT_USER);
                // Word reports its version with a dot, so the dot is swapped for the user's
                // decimal separator before the culture-aware conversion. For example, "14.0" with
                // separator "," becomes "14,0" and converts to 14.
                if ((object)sSepChar != null && !sSepChar.Equals(""))
                    sOfficeVersion = sOfficeVersion.Replace(".", sSepChar);
                _officeVersionNumber = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sOfficeVersion);
            }
            catch (Exception ex)
            {
                SharedCode2.Log.logEvent("Unable to read decimal separator from Registry. " + ex.ToString());
                _officeVersionNumber = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(objWordApp.Version);
            }
            finally
            {
                SharedCode2.Log.logEvent("Detected MS Word version: " + objWordApp.Version + ", separator=" + sSepChar + ", sOfficeVersion=" + sOfficeVersion + ", _officeVersionNumber=" + _officeVersionNumber);
            }

            sCompanyName = 8.ToString();
            // This value is only stored. Nothing here checks or interprets it.
            _wordStartUpFolder = objWordApp.Options.DefaultFilePath(sCompanyName);
            // Quit(false) closes the automation instance without saving any documents.
            if (objWordApp != null)
                objWordApp.Quit(false);
            objWordApp = null;
        }

        public static string wordStartUpFolder
        {
            get
            {
                if (_wordStartUpFolder == null)
                    setWordControllerFactoryProperties();
                return _wordStartUpFolder;
            }
        }

        public static int officeVersionNumber
        {
            get
            {
                if (_officeVersionNumber == -1)
                    setWordControllerFactoryProperties();
                return _officeVersionNumber;
            }
        }

        public static Enumerations.OfficeVersion officeVersion
        {
            get
            {
                // Only these major versions are recognised. Any other number, including 13, maps
                // to Unknown.
                switch (officeVersionNumber)
                {
                    case 16:
                        return Enumerations.OfficeVersion.Office2016;
                    case 15:
                        return Enumerations.OfficeVersion.Office2013;
                    case 14:
                        return Enumerations.OfficeVersion.Office2010;
                    case 12:
                        return Enumerations.OfficeVersion.Office2007;
                    case 11:
                        return Enumerations.OfficeVersion.Office2003;
                    case 10:
                        return Enumerations.OfficeVersion.OfficeXP;
                    case 9:
                        return Enumerations.OfficeVersion.Office2000;
                    default:
                        return Enumerations.OfficeVersion.Unknown;
                }
            }
        }

        #endregion




        public static WordController2 getWordController()
        {
            // Office 2000 and XP share one controller. Unknown throws, so call wordInstalled first
            // to avoid the exception.
            switch (officeVersion)
            {
                case Enumerations.OfficeVersion.Office2003: return new WordController2003();
                case Enumerations.OfficeVersion.Office2000:
                case Enumerations.OfficeVersion.OfficeXP: return new WordControllerXP();
                case Enumerations.OfficeVersion.Office2007: return new WordController2007();
                case Enumerations.OfficeVersion.Office2010: return new WordController2010();
                case Enumerations.OfficeVersion.Office2013: return new WordController2013();
                case Enumerations.OfficeVersion.Office2016: return new WordController2016();
                default:
                    throw new Exception("Invalid Word Version detected.");
            }
        }

        /// <summary>
        /// This returns true only for a recognised version that the configuration allows.
        /// </summary>
        public static bool wordInstalled()
        {
            bool ret = false;
            try
            {
                // Any failure during detection, such as Word not being creatable, is caught and
                // reported as not installed.
                switch (officeVersion)
                {
                    // Versions up to 2003 have no configuration switch and are always accepted.
                    case Enumerations.OfficeVersion.Office2003:
                    case Enumerations.OfficeVersion.Office2000:
                    case Enumerations.OfficeVersion.OfficeXP:
                        ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2007:
                        if (WordControllerFactory.AllowWord2007())
                            ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2010:
                        if (WordControllerFactory.AllowWord2010())
                            ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2013:
                        if (WordControllerFactory.AllowWord2013())
                            ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2016:
                        if (WordControllerFactory.AllowWord2016())
                            ret = true;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                ret = false;
            }
            return ret;
        }




    }
}
