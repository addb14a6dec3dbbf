/*
 * Stacks four panels vertically, separated by three 3-pixel splitters. Three panels are docked Top
 * and the pool panel fills the remaining space. The controls are added in reverse order, fill
 * panel first, because WinForms docks later-added controls first. That puts the Selected panel at
 * the top, and each splitter resizes the panel docked directly above it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.TouchType5.UI.Forms.Proto
{
	/// <summary>
	/// Summary description for UserControlFourPane.
	/// </summary>
	public class UserControlFourPane : System.Windows.Forms.UserControl
	{
	
		private IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelSelected userControlPanelSelected1;
		private System.Windows.Forms.Splitter splitter1;
		private IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelReserved userControlPanelReserved1;
		private System.Windows.Forms.Splitter splitter2;
		private IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelPreferred userControlPanelPreferred1;
		private System.Windows.Forms.Splitter splitter3;
		private IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelPool userControlPanelPool1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlFourPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The child panels sit in Controls and
			// are disposed by base.Dispose.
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
			this.userControlPanelSelected1 = new IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelSelected();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.userControlPanelReserved1 = new IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelReserved();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.userControlPanelPreferred1 = new IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelPreferred();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.userControlPanelPool1 = new IxneLia.TouchType5.UI.Forms.Proto.UserControlPanelPool();
			this.SuspendLayout();
			// 
			// userControlPanelSelected1
			// 
			this.userControlPanelSelected1.Dock = System.Windows.Forms.DockStyle.Top;
			this.userControlPanelSelected1.Location = new System.Drawing.Point(0, 0);
			this.userControlPanelSelected1.Name = "userControlPanelSelected1";
			this.userControlPanelSelected1.Size = new System.Drawing.Size(588, 96);
			this.userControlPanelSelected1.TabIndex = 13;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 96);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(588, 3);
			this.splitter1.TabIndex = 14;
			this.splitter1.TabStop = false;
			// 
			// userControlPanelReserved1
			// 
			this.userControlPanelReserved1.Dock = System.Windows.Forms.DockStyle.Top;
			this.userControlPanelReserved1.Location = new System.Drawing.Point(0, 99);
			this.userControlPanelReserved1.Name = "userControlPanelReserved1";
			this.userControlPanelReserved1.Size = new System.Drawing.Size(588, 85);
			this.userControlPanelReserved1.TabIndex = 15;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 184);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(588, 3);
			this.splitter2.TabIndex = 16;
			this.splitter2.TabStop = false;
			// 
			// userControlPanelPreferred1
			// 
			this.userControlPanelPreferred1.Dock = System.Windows.Forms.DockStyle.Top;
			this.userControlPanelPreferred1.Location = new System.Drawing.Point(0, 187);
			this.userControlPanelPreferred1.Name = "userControlPanelPreferred1";
			this.userControlPanelPreferred1.Size = new System.Drawing.Size(588, 77);
			this.userControlPanelPreferred1.TabIndex = 18;
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter3.Location = new System.Drawing.Point(0, 264);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(588, 3);
			this.splitter3.TabIndex = 19;
			this.splitter3.TabStop = false;
			// 
			// userControlPanelPool1
			// 
			this.userControlPanelPool1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userControlPanelPool1.Location = new System.Drawing.Point(0, 267);
			this.userControlPanelPool1.Name = "userControlPanelPool1";
			this.userControlPanelPool1.Size = new System.Drawing.Size(588, 255);
			this.userControlPanelPool1.TabIndex = 21;
			// 
			// UserControlFourPane
			// 
			this.Controls.Add(this.userControlPanelPool1);
			this.Controls.Add(this.splitter3);
			this.Controls.Add(this.userControlPanelPreferred1);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.userControlPanelReserved1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.userControlPanelSelected1);
			this.Name = "UserControlFourPane";
			this.Size = new System.Drawing.Size(588, 522);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
