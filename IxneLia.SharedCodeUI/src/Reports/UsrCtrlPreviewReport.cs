/*
 * Shows a report read-only. Setting FileName to a non-empty path loads that file at once into a
 * borderless, read-only rich text box inside a sunken panel that fills the control. If loading
 * fails, the error is logged and shown to the user, and the box then shows a fixed fallback line
 * instead of the report. Callers can copy the selected text and change the panel's border.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;

namespace IxneLia.SharedCodeUI.Reports
{
	public class UsrCtrlPreviewReport : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RichTextBox richTextBoxReport;
		private Xceed.Editors.WinPanel winPanel1;
		private string fileName = "";


		private System.ComponentModel.Container components = null;

		public UsrCtrlPreviewReport()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.richTextBoxReport = new System.Windows.Forms.RichTextBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// richTextBoxReport
			// 
			this.richTextBoxReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxReport.Location = new System.Drawing.Point(0, 0);
			this.richTextBoxReport.Name = "richTextBoxReport";
			this.richTextBoxReport.ReadOnly = true;
			this.richTextBoxReport.Size = new System.Drawing.Size(502, 342);
			this.richTextBoxReport.TabIndex = 0;
			this.richTextBoxReport.Text = "";
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
			this.winPanel1.Controls.Add(this.richTextBoxReport);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(504, 344);
			this.winPanel1.TabIndex = 1;
			// 
			// UsrCtrlPreviewReport
			// 
			this.Controls.Add(this.winPanel1);
			this.Name = "UsrCtrlPreviewReport";
			this.Size = new System.Drawing.Size(504, 344);
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public string FileName
		{
			get{ return fileName; }
			set
			{
				fileName = value;
				
				// Assigning an empty string only clears the stored name, and the report already
				// shown stays visible.
				if( fileName != "")
				{
                    LoadReport();
				}
			}
		}

        public Xceed.Editors.EnhancedBorderStyle PanelBorderStyle
        {
            get { return this.winPanel1.BorderStyle; }

            set { this.winPanel1.BorderStyle = value; }
        }

		/// <summary>
		/// Copies only the current selection, not the whole report.
		/// </summary>
		public void CopyToClipboard()
		{
			this.richTextBoxReport.Copy();
		}

	
		private void LoadReport()
		{
            try
            {
                // LoadFile reads the file as rich text, so an ArgumentException here means the
                // file is not valid RTF.
                richTextBoxReport.LoadFile(fileName);
            }
            catch (System.ArgumentException ex)
            {
                IxneLia.SharedCode2.Log.logEvent("Error Previewing Report:: " + ex.ToString());
                MessageBox.Show(
                    "TouchType4 was unable to display the report for Preview.\n" +
                    "\n" +
                    "The reason for this might be a corrupt report or an error " +
                    "while retreiving the report from the server.",
                    "Unable to Preview Report", MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.richTextBoxReport.Text = "Unable to Display Text.";
            }
            catch (System.Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this.ParentForm);
                this.richTextBoxReport.Text = "Unable to Display Text.";
            }
		}

	}
}
