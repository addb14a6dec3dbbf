namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// An object that saves itself to, and loads itself from, files in a directory.
	/// </summary>
	public interface IPersistableByDirectory
	{
		void SaveToPersistence(string directory);
		void LoadFromPersistence(string directory);
	}
}
