using System.IO;

namespace IxneLia.SharedCodeCS.Util
{
	public class PersistenceManager
	{

				/// <summary>
				/// Null until the setter runs.
				/// </summary>
				internal string directory=null;
				/// <summary>
				/// Gets or sets the directory.
				/// </summary>
				/// <value>The directory.</value>
				public string Directory
				{
					// The folder is created before the value is stored, so a failing create leaves
					// the old value; an existing folder is accepted.
					set 
					{
						//create directory if nonexistent
						System.IO.Directory.CreateDirectory(value);
						this.directory = value;
					}
					get { return this.directory;}
				}
	}
}
