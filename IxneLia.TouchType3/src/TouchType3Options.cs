/*
 * Exposes persisted application settings as static properties that read and write through Config
 * under the "Login" and "Options" sections. Each yes/no flag is stored as a YesNoOption enum name,
 * with Yes passed as the default when reading, and is converted to and from bool at the boundary.
 * Only the last user name is cached, in a static field that is loaded on first read.
 */
using System;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode;

namespace IxneLia.TouchType3
{
    public class TouchType3Options : Options
    {
        /// <summary>Gets or sets last login if it is remembered</summary>
        private static string _lastUserName = "";
        public static string LastUserName
        {
            // An empty cache counts as not loaded, so if the stored name is itself empty, every
            // read goes back to Config.
            get { if (_lastUserName.Equals("")) _lastUserName = Config.getSetting("Login", "LastUserName", ""); return _lastUserName; }
            set
            {
                // Updates the cache and persists at once, so later reads return this value without
                // touching Config.
                _lastUserName = value; Config.SetSetting("Login", "LastUserName", _lastUserName);
            }
        }

        public static bool ShowWelcomeScreenOnStart
        {
            // The value is written as the enum's name via ToString, the same text that
            // getEnumSetting reads back as a YesNoOption.
            get { return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "ShowWelcomeScreenOnStart", typeof(Config.YesNoOption), Config.YesNoOption.Yes)); }
            set { Config.SetSetting("Options", "ShowWelcomeScreenOnStart", Config.BooleanToYesNoOption(value).ToString()); }
        }

        public static bool AllowQAReports
        {
            get { return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "AllowQAReports", typeof(Config.YesNoOption), Config.YesNoOption.Yes)); }
            set { Config.SetSetting("Options", "AllowQAReports", Config.BooleanToYesNoOption(value).ToString()); }
        }

        public static bool DisplayOrderReplaceConfirmation
        {
            get { return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "DisplayOrderReplaceConfirmation", typeof(Config.YesNoOption), Config.YesNoOption.Yes)); }
            set { Config.SetSetting("Options", "DisplayOrderReplaceConfirmation", Config.BooleanToYesNoOption(value).ToString()); }
        }

        public static bool DisplayTransAccountReplaceWarning
        {
            get { return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "DisplayTransAccountReplaceWarning", typeof(Config.YesNoOption), Config.YesNoOption.Yes)); }
            set { Config.SetSetting("Options", "DisplayTransAccountReplaceWarning", Config.BooleanToYesNoOption(value).ToString()); }
        }

        public static bool DisplayTransAccountReplaceWarningOnPatient
        {
            // The stored key ends in "OnPatientForm" and differs from the property name; changing
            // the key would stop existing saved values from being found.
            get { return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "DisplayTransAccountReplaceWarningOnPatientForm", typeof(Config.YesNoOption), Config.YesNoOption.Yes)); }
            set { Config.SetSetting("Options", "DisplayTransAccountReplaceWarningOnPatientForm", Config.BooleanToYesNoOption(value).ToString()); }
        }

        public static bool SubmitInTheBackgound
        {
            // The key "SubmitReportsInBackgound" differs from the property name; keep it unchanged
            // so previously saved settings still load.
            get { return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "SubmitReportsInBackgound", typeof(Config.YesNoOption), Config.YesNoOption.Yes)); }
            set { Config.SetSetting("Options", "SubmitReportsInBackgound", Config.BooleanToYesNoOption(value).ToString()); }
        }
    }
}
