/*
 * Static application options stored through Config. Each yes/no flag reads a Config.YesNoOption
 * enum setting on every get, defaults to Yes when the setting is absent, and converts it to bool.
 * The user name and the three cluster URLs are kept in static fields after the first non-empty
 * read. Each setter updates the cached field and the store together, and ClearCache blanks the
 * cached fields so the next get reads Config again.
 */
using System;

using IxneLia.SharedCodeCS.Util;


using IxneLia.SharedCode2;

//using Config version 2

namespace IxneLia.TouchType5
{
	/// <summary>
	/// Application options backed by the configuration store.
	/// </summary>
	public class TouchType5Options : Options
	{

        /// <summary>
        /// Key names under the "Cluster" section that the URL properties below use. They are public
        /// so other code can refer to the same keys.
        /// </summary>
        public const string SETTING_NAME_FOR_CLUSTER_TransClusterURL = "TransClusterURL";
        public const string SETTING_NAME_FOR_CLUSTER_JezebelClusterURL = "JezebelClusterURL";
        public const string SETTING_NAME_FOR_PREFERRED_TargetTransURL = "TargetTransURL";

		private static string _lastUserName = "";

		/// <summary>
		/// The getter reads Config only while the cached value is empty. If the stored name is
		/// itself empty, every get goes back to Config.
		/// </summary>
		public static string LastUserName {
			get {
				if(_lastUserName.Equals(""))
					_lastUserName = Config.getSetting("Login", "LastUserName", "");
				return _lastUserName;
			}
			set {
				// The cache is written first, so later gets return this value without reading
				// Config.
				_lastUserName = value;
				Config.SetSetting("Login", "LastUserName", _lastUserName );
			} 
		}


		
		/// <summary>
		/// This flag has no cache, so every get reads Config and a change made through the setter
		/// shows at once. The value is stored as the Yes/No enum text, not as a bool.
		/// </summary>
		public static bool ShowWelcomeScreenOnStart {
			get {
				return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "ShowWelcomeScreenOnStart", typeof(Config.YesNoOption),Config.YesNoOption.Yes));
			}
			set {
				Config.SetSetting("Options", "ShowWelcomeScreenOnStart", Config.BooleanToYesNoOption(value).ToString());
			} 
		}
		
		public static bool AllowQAReports {
			get {
				return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "AllowQAReports", typeof(Config.YesNoOption),Config.YesNoOption.Yes));
			}
			set {
				Config.SetSetting("Options", "AllowQAReports", Config.BooleanToYesNoOption(value).ToString());
			} 
		}

		public static bool DisplayOrderReplaceConfirmation {
			get {
				return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "DisplayOrderReplaceConfirmation", typeof(Config.YesNoOption),Config.YesNoOption.Yes));
			}
			set {
				Config.SetSetting("Options", "DisplayOrderReplaceConfirmation", Config.BooleanToYesNoOption(value).ToString());
			} 
		}
	

		public static bool DisplayTransAccountReplaceWarning {
			get {
				return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "DisplayTransAccountReplaceWarning", typeof(Config.YesNoOption),Config.YesNoOption.Yes));
			}
			set {
				Config.SetSetting("Options", "DisplayTransAccountReplaceWarning", Config.BooleanToYesNoOption(value).ToString());
			} 
		}

		/// <summary>
		/// The stored key ends in "OnPatientForm" and differs from the property name, so renaming
		/// the property leaves saved values where they are.
		/// </summary>
		public static bool DisplayTransAccountReplaceWarningOnPatient {
			get {
				return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "DisplayTransAccountReplaceWarningOnPatientForm", typeof(Config.YesNoOption),Config.YesNoOption.Yes));
			}
			set {
				Config.SetSetting("Options", "DisplayTransAccountReplaceWarningOnPatientForm", Config.BooleanToYesNoOption(value).ToString());
			} 
		}
			  
		/// <summary>
		/// The stored key is "SubmitReportsInBackgound". Changing that string would stop existing
		/// saved values from being read.
		/// </summary>
		public static bool SubmitInTheBackgound {
			get {
				return Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Options", "SubmitReportsInBackgound", typeof(Config.YesNoOption),Config.YesNoOption.Yes));
			}
			set {
				Config.SetSetting("Options", "SubmitReportsInBackgound", Config.BooleanToYesNoOption(value).ToString());
			} 
		}



        /// <summary>
        /// Same cache pattern as _lastUserName: an empty string means the value has not been read
        /// yet.
        /// </summary>
        private static string _transClusterURL = "";
		public static string TransClusterURL
		{
			get
			{
				if(_transClusterURL.Equals(""))
					_transClusterURL = Config.getSetting("Cluster", SETTING_NAME_FOR_CLUSTER_TransClusterURL, "");
				return _transClusterURL;
			}
			set
			{
				_transClusterURL = value;
				Config.SetSetting("Cluster", SETTING_NAME_FOR_CLUSTER_TransClusterURL, _transClusterURL);
			}
		}

        private static string _jezebelClusterURL = "";
        public static string JezebelClusterURL
        {
            get
            {
                if (_jezebelClusterURL.Equals(""))
                    _jezebelClusterURL = Config.getSetting("Cluster", SETTING_NAME_FOR_CLUSTER_JezebelClusterURL, "");
                return _jezebelClusterURL;
            }
            set
            {
                _jezebelClusterURL = value;
                Config.SetSetting("Cluster", SETTING_NAME_FOR_CLUSTER_JezebelClusterURL, _jezebelClusterURL);
            }
        }

        private static string _targetTransURL = "";
		public static string TargetTransURL
		{
			get
			{
				if(_targetTransURL.Equals(""))
                    _targetTransURL = Config.getSetting("Cluster", SETTING_NAME_FOR_PREFERRED_TargetTransURL, "");
				return _targetTransURL;
			}
			set
			{
				_targetTransURL = value;
                Config.SetSetting("Cluster", SETTING_NAME_FOR_PREFERRED_TargetTransURL, _targetTransURL);
			}
		}
		

		/// <summary>
		/// Only the cached fields are reset; stored settings stay as they are. The yes/no
		/// properties need no reset here because they are never cached.
		/// </summary>
		public static void ClearCache() {
            _lastUserName = "";
            _transClusterURL = "";
            _jezebelClusterURL = "";
            _targetTransURL = "";
		}
	}
}
