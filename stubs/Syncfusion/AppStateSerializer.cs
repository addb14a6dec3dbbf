// Stand-in for Syncfusion's AppStateSerializer and SerializeMode (Syncfusion.Runtime.Serialization),
// written from its callers in 003/006 WorkspaceManager and 006 TouchType5PersistenceManager.
// A keyed store of [Serializable] objects kept in one file: the path given plus ".xml" (SOAP-formatted
// XML) or ".bin" (binary). SerializeObject changes the store in memory; PersistNow writes the file;
// DeserializeObject reads what the file holds (null for a missing file or key).
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace Syncfusion.Runtime.Serialization
{
	/// <summary>
	/// How the store is written. Both spellings of the XML mode are used by the callers.
	/// </summary>
	public enum SerializeMode
	{
		XMLFile,
		XmlFile = XMLFile,
		BinaryFile
	}

	public class AppStateSerializer
	{
		private SerializeMode mode;
		private string fileName;
		private Hashtable store = null;

		public AppStateSerializer(SerializeMode mode, string path)
		{
			this.mode = mode;
			this.fileName = path + (mode == SerializeMode.BinaryFile ? ".bin" : ".xml");
		}

		public void SerializeObject(string key, object obj)
		{
			Store[key] = obj;
		}

		public object DeserializeObject(string key)
		{
			return Store[key];
		}

		/// <summary>
		/// Writes every key of the store to the file, creating its folder if needed.
		/// </summary>
		public void PersistNow()
		{
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
			using (Stream stream = File.Create(fileName))
			{
				Formatter().Serialize(stream, Store);
			}
		}

		private Hashtable Store
		{
			get
			{
				if (store == null)
				{
					store = new Hashtable();
					if (File.Exists(fileName))
					{
						using (Stream stream = File.OpenRead(fileName))
						{
							store = (Hashtable)Formatter().Deserialize(stream);
						}
					}
				}
				return store;
			}
		}

		private IFormatter Formatter()
		{
			// Simple assembly names, so a file still loads after the program's version changes.
			if (mode == SerializeMode.BinaryFile)
			{
				BinaryFormatter binary = new BinaryFormatter();
				binary.AssemblyFormat = FormatterAssemblyStyle.Simple;
				return binary;
			}
			SoapFormatter soap = new SoapFormatter();
			soap.AssemblyFormat = FormatterAssemblyStyle.Simple;
			return soap;
		}
	}
}
