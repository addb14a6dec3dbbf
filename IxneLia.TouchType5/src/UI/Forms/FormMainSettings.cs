using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.TouchType5.UI.Forms
{
	/// <summary>
	/// The main window's size, place and state, saved on exit and read on start (BinaryFormatter).
	/// </summary>
	[Serializable]
	public class FormMainSettings
	{
		private Size size;
		private Point location;
		private FormWindowState state = FormWindowState.Normal;

		public Size Size
		{
			get { return size; }
			set { size = value; }
		}

		public Point Location
		{
			get { return location; }
			set { location = value; }
		}

		public FormWindowState State
		{
			get { return state; }
			set { state = value; }
		}

		/// <summary>
		/// The settings file, in the program's persistence folder; not saved itself.
		/// </summary>
		public string File
		{
			get { return Path.Combine(IxneLiaApplication.PersistenceManager.Directory, "FormMainSettings.bin"); }
		}
	}
}
