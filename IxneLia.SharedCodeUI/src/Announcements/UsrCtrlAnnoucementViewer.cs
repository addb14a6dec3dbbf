/*
 * Displays announcement text by writing it to a temporary .html file and pointing the embedded
 * mini browser at that file's URL. Setting new text deletes the previously written file first. The
 * current file is deleted again when the control's handle is destroyed, so only the latest file
 * path is tracked.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Xceed.Editors;

namespace IxneLia.SharedCodeUI.Announcements
{
	public class UsrCtrlAnnoucementViewer : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RichTextBox rtbAnnoucementText;
		private Xceed.Editors.WinPanel winPanelGrid;
		private IxneLia.SharedCodeUI.WebBrowser.UsrCtrlMiniBrowser2 miniBrowser;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Path of the most recent HTML file, or empty when none is tracked.
		/// </summary>
		private string lastTempFilePath = "";

		public UsrCtrlAnnoucementViewer()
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
			this.rtbAnnoucementText = new System.Windows.Forms.RichTextBox();
			this.winPanelGrid = new Xceed.Editors.WinPanel();
			this.miniBrowser = new IxneLia.SharedCodeUI.WebBrowser.UsrCtrlMiniBrowser2();
			this.winPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// rtbAnnoucementText
			// 
			this.rtbAnnoucementText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbAnnoucementText.Dock = System.Windows.Forms.DockStyle.Top;
			this.rtbAnnoucementText.Location = new System.Drawing.Point(0, 0);
			this.rtbAnnoucementText.Name = "rtbAnnoucementText";
			this.rtbAnnoucementText.Size = new System.Drawing.Size(430, 40);
			this.rtbAnnoucementText.TabIndex = 0;
			this.rtbAnnoucementText.Text = "";
			this.rtbAnnoucementText.Visible = false;
			// 
			// winPanelGrid
			// 
			this.winPanelGrid.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.winPanelGrid.Controls.Add(this.miniBrowser);
			this.winPanelGrid.Controls.Add(this.rtbAnnoucementText);
			this.winPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.winPanelGrid.Name = "winPanelGrid";
			this.winPanelGrid.Size = new System.Drawing.Size(432, 304);
			this.winPanelGrid.TabIndex = 21;
			// 
			// miniBrowser
			// 
			this.miniBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.miniBrowser.Location = new System.Drawing.Point(0, 40);
			this.miniBrowser.Name = "miniBrowser";
			this.miniBrowser.Size = new System.Drawing.Size(430, 262);
			this.miniBrowser.TabIndex = 1;
			// 
			// UsrCtrlAnnoucementViewer
			// 
			this.Controls.Add(this.winPanelGrid);
			this.Name = "UsrCtrlAnnoucementViewer";
			this.Size = new System.Drawing.Size(432, 304);
			this.winPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion 

		public string AnnoucementText
		{
			set
			{
				// Removes the previous file before a new one replaces it in lastTempFilePath.
				deleteLastTempFile();

				miniBrowser.Url = "file://" + createHTMLFile(value);
			}
		}

		private string getTempFile()
		{
			string result = "";

			result = Path.GetTempFileName();
			// GetTempFileName creates an empty file, and moving it appends the .html extension.
			File.Move(result,result+".html");

			result = result + ".html";

			return result;
		}

		private string createHTMLFile(string contents)
		{
			string tempFile = getTempFile();
			FileInfo fi = new FileInfo(tempFile);

			StreamWriter stream = fi.CreateText();
			stream.WriteLine(contents);
			stream.Close();

			lastTempFilePath = tempFile;
			return tempFile;
		}

		public void deleteLastTempFile()
		{
			try
			{
				if(File.Exists(lastTempFilePath))
				{
					File.Delete(lastTempFilePath);
				}
			}
			finally
			{
				// Clearing in finally forgets the path even if deletion throws, and the exception
				// still propagates.
				lastTempFilePath = "";
			}
		}

		protected override void DestroyHandle()
		{
			deleteLastTempFile();
			base.DestroyHandle();
		}
	}
}
