using IxneLia.SharedCodeCS.Entity;

namespace IxneLia.TouchType5
{
	/// <summary>
	/// The program's connection settings as one object: the server it talks to and the signed-in
	/// user. FormMain writes them to the debug output after a patient search.
	/// </summary>
	public class ApplicationConfig
	{
		private static ApplicationConfig instance = new ApplicationConfig();

		public static ApplicationConfig getInstance()
		{
			return instance;
		}

		/// <summary>
		/// The transcription server's address list, [Cluster] TransClusterURL.
		/// </summary>
		public string getBaseUrl()
		{
			return TouchType5Options.TransClusterURL;
		}

		/// <summary>
		/// The signed-in user's login.
		/// </summary>
		public string getUserCoorg()
		{
			return Managers.Username;
		}
	}
}
