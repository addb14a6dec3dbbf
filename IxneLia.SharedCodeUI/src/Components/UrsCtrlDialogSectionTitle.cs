/*
 * Shows a dialog section heading as a clickable link and re-raises its click as TitleClicked. Two
 * hidden labels, one regular and one bold, exist only to hold fonts. The write-only LinkActive
 * switches the link between an underlined, highlight-coloured regular look and a plain bold
 * ControlText look by copying those fonts. Title reads and writes the link text directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Components
{
	/// <summary>
	/// Summary description for UrsCtrlDialogSectionTitle.
	/// </summary>
	public class UrsCtrlDialogSectionTitle : System.Windows.Forms.UserControl
	{
		#region Members

		private System.Windows.Forms.LinkLabel linkLabelTitle;
		private System.Windows.Forms.Label lblFieldRegularFont;
		private System.Windows.Forms.Label lblFieldBoldFont;

		// helper fields
		public delegate void TitleClickedEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised through OnTitleClicked each time the link is clicked; handlers receive the
		/// LinkLabelLinkClickedEventArgs typed as plain EventArgs.
		/// </summary>
		public event TitleClickedEventHandler TitleClicked;
		protected virtual void OnTitleClicked(EventArgs e) 
		{
			// With no subscribers the event is null, and invoking it then would throw a
			// NullReferenceException.
			if(TitleClicked != null)
				TitleClicked(this, e);
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Construction
		public UrsCtrlDialogSectionTitle()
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
		#endregion

		#region InitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.linkLabelTitle = new System.Windows.Forms.LinkLabel();
			this.lblFieldRegularFont = new System.Windows.Forms.Label();
			this.lblFieldBoldFont = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// linkLabelTitle
			// 
			this.linkLabelTitle.ActiveLinkColor = System.Drawing.SystemColors.Highlight;
			this.linkLabelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabelTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.linkLabelTitle.LinkColor = System.Drawing.SystemColors.Highlight;
			this.linkLabelTitle.Location = new System.Drawing.Point(8, 0);
			this.linkLabelTitle.Name = "linkLabelTitle";
			this.linkLabelTitle.Size = new System.Drawing.Size(340, 32);
			this.linkLabelTitle.TabIndex = 0;
			this.linkLabelTitle.TabStop = true;
			this.linkLabelTitle.Text = "Section Title";
			this.linkLabelTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkLabelTitle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTitle_LinkClicked);
			// 
			// lblFieldRegularFont
			// 
			this.lblFieldRegularFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFieldRegularFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFieldRegularFont.Location = new System.Drawing.Point(145, 5);
			this.lblFieldRegularFont.Name = "lblFieldRegularFont";
			this.lblFieldRegularFont.Size = new System.Drawing.Size(24, 23);
			this.lblFieldRegularFont.TabIndex = 63;
			this.lblFieldRegularFont.Text = "R";
			this.lblFieldRegularFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFieldRegularFont.Visible = false;
			// 
			// lblFieldBoldFont
			// 
			this.lblFieldBoldFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFieldBoldFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFieldBoldFont.Location = new System.Drawing.Point(175, 5);
			this.lblFieldBoldFont.Name = "lblFieldBoldFont";
			this.lblFieldBoldFont.Size = new System.Drawing.Size(24, 23);
			this.lblFieldBoldFont.TabIndex = 62;
			this.lblFieldBoldFont.Text = "B";
			this.lblFieldBoldFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFieldBoldFont.Visible = false;
			// 
			// UrsCtrlDialogSectionTitle
			// 
			this.Controls.Add(this.lblFieldRegularFont);
			this.Controls.Add(this.lblFieldBoldFont);
			this.Controls.Add(this.linkLabelTitle);
			this.Name = "UrsCtrlDialogSectionTitle";
			this.Size = new System.Drawing.Size(344, 32);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		/// <summary>
		/// Set the title of the section
		/// </summary>
		public string Title
		{
			get	{ return this.linkLabelTitle.Text; }
			set	{ this.linkLabelTitle.Text = value; }
		}

		/// <summary>
		/// Sets the display properties of the section
		/// based on whether the control is in display or
		/// or edit mode
		/// </summary>
		public bool LinkActive
		{
			set	
			{
				if(value)
				{
					linkLabelTitle.LinkColor = SystemColors.Highlight;
					linkLabelTitle.LinkBehavior = LinkBehavior.AlwaysUnderline;
					// The fonts come from the hidden labels, so changing those labels' fonts in
					// the designer restyles both states.
					linkLabelTitle.Font = lblFieldRegularFont.Font;
				}
				else
				{
					// Only colour, underline and font change here; the link still responds to
					// clicks and still raises TitleClicked.
					linkLabelTitle.LinkColor = SystemColors.ControlText;
					linkLabelTitle.LinkBehavior = LinkBehavior.NeverUnderline;
					linkLabelTitle.Font = lblFieldBoldFont.Font;
				}
			}
		}
		#endregion

		#region Handlers
		private void linkLabelTitle_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OnTitleClicked(e);
		}
		#endregion
	}
}
