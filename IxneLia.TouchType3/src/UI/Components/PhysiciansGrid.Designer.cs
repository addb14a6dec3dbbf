namespace IxneLia.TouchType3.UI.Components
{
	public class PhysiciansGrid : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		public PhysiciansGrid()
		{
			InitializeComponent();
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
