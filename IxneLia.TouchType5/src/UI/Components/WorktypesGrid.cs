using System.ComponentModel;
using System.Windows.Forms;

#region using workforce mobility stuff
using IxneLia.SharedCodeCS;
using IxneLia.SharedCodeUI;

#endregion

namespace IxneLia.TouchType5.UI.Components
{
	/// <summary>
	/// Empty user control: the designer only creates the components container, and Dispose releases
	/// it when disposing is true.
	/// </summary>
	public class WorktypesGrid : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		public WorktypesGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
