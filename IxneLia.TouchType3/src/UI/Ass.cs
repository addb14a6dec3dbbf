/*
 * A small form whose menu and buttons open other forms. The Dictation Grid menu item shows a grid
 * form as a dialog and disposes it once it closes. The non-modal and Create Report buttons open
 * forms without keeping a reference to them. The Show Main button and the Load handler do nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.TouchType3.UI
{
	/// <summary>
	/// Summary description for Ass.
	/// </summary>
	public class Ass : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuDictationGrid;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button bttnShowMain;
		private System.Windows.Forms.Button bttnShowCreateReport;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Ass()
		{
			//
			// Required for Windows Form Designer support
			//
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuDictationGrid = new System.Windows.Forms.MenuItem();
			this.button1 = new System.Windows.Forms.Button();
			this.bttnShowMain = new System.Windows.Forms.Button();
			this.bttnShowCreateReport = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuDictationGrid});
			this.menuItem1.Text = "Test";
			// 
			// mnuDictationGrid
			// 
			this.mnuDictationGrid.Index = 0;
			this.mnuDictationGrid.Text = "Dictation Grid";
			this.mnuDictationGrid.Click += new System.EventHandler(this.mnuDictationGrid_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(16, 216);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(112, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "show non-modal";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// bttnShowMain
			// 
			this.bttnShowMain.Location = new System.Drawing.Point(16, 184);
			this.bttnShowMain.Name = "bttnShowMain";
			this.bttnShowMain.TabIndex = 1;
			this.bttnShowMain.Text = "Show Main";
			this.bttnShowMain.Click += new System.EventHandler(this.bttnShowMain_Click);
			// 
			// bttnShowCreateReport
			// 
			this.bttnShowCreateReport.Location = new System.Drawing.Point(16, 152);
			this.bttnShowCreateReport.Name = "bttnShowCreateReport";
			this.bttnShowCreateReport.Size = new System.Drawing.Size(88, 23);
			this.bttnShowCreateReport.TabIndex = 2;
			this.bttnShowCreateReport.Text = "Create Report";
			this.bttnShowCreateReport.Click += new System.EventHandler(this.bttnShowCreateReport_Click);
			// 
			// Ass
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.bttnShowCreateReport);
			this.Controls.Add(this.bttnShowMain);
			this.Controls.Add(this.button1);
			this.Menu = this.mainMenu1;
			this.Name = "Ass";
			this.Text = "Ass";
			this.Load += new System.EventHandler(this.Ass_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Ass_Load(object sender, System.EventArgs e)
		{
			
		}

		private void mnuDictationGrid_Click(object sender, System.EventArgs e)
		{
			UI.Forms.FormTestGrid f = new IxneLia.TouchType3.UI.Forms.FormTestGrid();
			f.ShowDialog();
			// A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
			// released here after the dialog returns.
			f.Dispose();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			UI.Forms.FormNonModal f = new IxneLia.TouchType3.UI.Forms.FormNonModal();
			// Show returns at once, so each click opens another window; WinForms disposes a
			// modeless form when it is closed.
			f.Show();
		}

		private void bttnShowMain_Click(object sender, System.EventArgs e)
		{
			
		}

		private void bttnShowCreateReport_Click(object sender, System.EventArgs e)
		{
			UI.Forms.Proto.FormProtoCreateReport r = 
				new UI.Forms.Proto.FormProtoCreateReport();
			r.Show();
		}
	}
}
