using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace IxneLia.SharedCodeUI.WebBrowser 
{
	/// <summary>
	/// Summary description for UsrCtrlMiniBrowser2.
	/// </summary>
	public class UsrCtrlMiniBrowser2 : System.Windows.Forms.UserControl
	{
		#region fields
		private AxSHDocVw.AxWebBrowser webBrowser;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region constructor
		/// <summary>
		/// The blank page gives the control an HTML document, which SetBrowserHtml and Print then
		/// write to and print.
		/// </summary>
		public UsrCtrlMiniBrowser2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// load the browser with a blank page
			InitBrowser();
		}
		#endregion

		#region destructors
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
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UsrCtrlMiniBrowser2));
			this.webBrowser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Enabled = true;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("webBrowser.OcxState")));
			this.webBrowser.Size = new System.Drawing.Size(150, 150);
			this.webBrowser.TabIndex = 1;
			// 
			// UsrCtrlMiniBrowser2
			// 
			this.Controls.Add(this.webBrowser);
			this.Name = "UsrCtrlMiniBrowser2";
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region public properties
		public string HtmlLine
		{
			set
			{
				SetBrowserHtml( value );
			}
		}
		public ArrayList HtmlLines
		{
			set
			{
				SetBrowserHtml( value );
			}
		}
		/// <summary>
		/// Shows the page at this address (a file:// URL for a page written to disk).
		/// </summary>
		public string Url
		{
			set
			{
				object zeValue = System.Reflection.Missing.Value;
				webBrowser.Navigate(value, ref zeValue, ref zeValue, ref zeValue, ref zeValue);
			}
		}
		#endregion

		#region public methods
		public void Print()
		{
			
			// Obtain the parent IHTMLDocument2 interface of the WebBrowser Control. This interface
			// is an extension  of the IDispatch interface that allows early binding to the HTML document.
			mshtml.IHTMLDocument2 HTMLDocument = (mshtml.IHTMLDocument2)webBrowser.Document;  
			// The true flag shows the print dialog instead of printing straight away.
			HTMLDocument.execCommand("Print", true, 0);  //call the ExecCommand method with the PRINT command
		}
		#endregion

		#region private methods
		private void InitBrowser()
		{
			// Missing.Value leaves the flags, target frame, post data and headers of Navigate at
			// their defaults.
			object zeValue = System.Reflection.Missing.Value;
            webBrowser.Navigate("about:blank", ref zeValue, ref zeValue, ref zeValue, ref zeValue);
		}
		private void SetBrowserHtml( string html )
		{
			// If the document has not loaded yet, this is null and the calls below throw.
			mshtml.IHTMLDocument2 htmlDoc = webBrowser.Document as mshtml.IHTMLDocument2;
			// clear removes the earlier content, so each call replaces the page instead of adding
			// to it.
			htmlDoc.clear();
			htmlDoc.writeln( html );
			// close ends the write stream so the written HTML is rendered.
			htmlDoc.close();
		}
		private void SetBrowserHtml( ArrayList htmlColl )
		{
			mshtml.IHTMLDocument2 htmlDoc = webBrowser.Document as mshtml.IHTMLDocument2;
			htmlDoc.clear();
			// Each item must be a string, or the cast in the foreach throws.
			foreach( string line in htmlColl )
			{
				htmlDoc.writeln( line );
			}
			htmlDoc.close();
		}
		#endregion
	}
}
