using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace IxneLia.SharedCodeUI.Announcements
{
	/// <summary>
	/// Banner with an icon and text. It raises AnnouncementAreaClicked for clicks on the text area
	/// and AnnouncementsNotifierClosed for the close button. The control never hides itself, so
	/// hiding it is left to subscribers.
	/// </summary>
	public class UsrCtrlAnnouncements : System.Windows.Forms.UserControl
	{
        #region event declarations
        /// <summary>
        /// Event handler for clicks on the Announcements notifier region (Delegate)
        /// </summary>
        public delegate void AnnouncementAreaClickedHandler(
        object sender, System.EventArgs e);
        
        /// <summary>
        /// Event for clicks on the Announcements notifier region
        /// </summary>
        public event AnnouncementAreaClickedHandler AnnouncementAreaClicked;

        /// <summary>
        /// Event handler for clicks on the Close Announcements notifier button (Delegate)
        /// </summary>
        public delegate void AnnouncementsNotifierClosedHandler(
        object sender,System.EventArgs e);

        /// <summary>
        /// Event for clicks on the Announcements notifier button
        /// </summary>
        public event AnnouncementsNotifierClosedHandler AnnouncementsNotifierClosed; 
        #endregion

        #region control member declarations
        
        private System.Windows.Forms.Panel panelAnnoucementContainer;		
        /// <summary>
        /// Added to the control itself, not to the panel, so clicking it only raises
        /// AnnouncementsNotifierClosed. At x 516 and 16 wide, it ends at 532, which is 4 pixels
        /// inside the 536-wide control. Because it is anchored top-right, it keeps that gap when
        /// the control is resized, while the panel stretches.
        /// </summary>
        private Xceed.Editors.WinButton winBttnClose;
        private System.Windows.Forms.Label lblAnnoucementText;
        private System.Windows.Forms.PictureBox pictureAnnouncementIcon;
        #endregion
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// User Control handling for announcements
        /// </summary>
        public UsrCtrlAnnouncements()
        {			
          InitializeComponent();
          // A Panel's Click does not fire for clicks that land on its child controls. The label
          // and icon cover most of the panel, so each one is wired to raise the same area event.
          panelAnnoucementContainer.Click += new System.EventHandler(panelAnnoucementContainer_Click);
          lblAnnoucementText.Click += new System.EventHandler(lblAnnoucementText_Click);
          pictureAnnouncementIcon.Click += new System.EventHandler(pictureAnnouncementIcon_Click);
     
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
		  // Called whether or not disposing is true, so base cleanup always runs.
		  base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UsrCtrlAnnouncements));
            this.panelAnnoucementContainer = new System.Windows.Forms.Panel();
            this.lblAnnoucementText = new System.Windows.Forms.Label();
            this.pictureAnnouncementIcon = new System.Windows.Forms.PictureBox();
            this.winBttnClose = new Xceed.Editors.WinButton();
            this.panelAnnoucementContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAnnoucementContainer
            // 
            this.panelAnnoucementContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAnnoucementContainer.Controls.Add(this.lblAnnoucementText);
            this.panelAnnoucementContainer.Controls.Add(this.pictureAnnouncementIcon);
            this.panelAnnoucementContainer.Location = new System.Drawing.Point(0, 0);
            this.panelAnnoucementContainer.Name = "panelAnnoucementContainer";
            this.panelAnnoucementContainer.Size = new System.Drawing.Size(512, 30);
            this.panelAnnoucementContainer.TabIndex = 0;
            // 
            // lblAnnoucementText
            // 
            this.lblAnnoucementText.Location = new System.Drawing.Point(24, 3);
            this.lblAnnoucementText.Name = "lblAnnoucementText";
            this.lblAnnoucementText.Size = new System.Drawing.Size(472, 23);
            this.lblAnnoucementText.TabIndex = 1;
            this.lblAnnoucementText.Text = "There are new announcements available. Click here to view...";
            this.lblAnnoucementText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureAnnouncementIcon
            // 
            this.pictureAnnouncementIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureAnnouncementIcon.Image")));
            this.pictureAnnouncementIcon.Location = new System.Drawing.Point(6, 6);
            this.pictureAnnouncementIcon.Name = "pictureAnnouncementIcon";
            this.pictureAnnouncementIcon.Size = new System.Drawing.Size(20, 20);
            this.pictureAnnouncementIcon.TabIndex = 0;
            this.pictureAnnouncementIcon.TabStop = false;
            // 
            // winBttnClose
            // 
            this.winBttnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.winBttnClose.ButtonType = new Xceed.Editors.ButtonType(((Xceed.Editors.ButtonBackgroundImageType)(3)), ((Xceed.Editors.ButtonImageType)(3)));
            this.winBttnClose.Location = new System.Drawing.Point(516, 6);
            this.winBttnClose.Name = "winBttnClose";
            this.winBttnClose.Size = new System.Drawing.Size(16, 16);
            this.winBttnClose.TabIndex = 2;
            this.winBttnClose.Click += new System.EventHandler(this.winBttnClose_Click);
            // 
            // UsrCtrlAnnouncements
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.winBttnClose);
            this.Controls.Add(this.panelAnnoucementContainer);
            this.Name = "UsrCtrlAnnouncements";
            this.Size = new System.Drawing.Size(536, 30);
            this.panelAnnoucementContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region event triggers
        /// <summary>
        /// This is the method that is responsible for triggering the event when the 
        /// Announcements notifer region is clicked.
        /// </summary>
        /// <param name="e">Event args</param>
        protected virtual void OnAnnouncementAreaClicked(EventArgs e)
        {
           // With no subscribers the event is null, and invoking it would throw
           // NullReferenceException.
           if (AnnouncementAreaClicked != null)
           {
             AnnouncementAreaClicked(this,e);
           }
        }

        /// <summary>
        /// This is the method that is responsible for triggering the event when the
        /// Announcements notifer Close button is clicked.
        /// </summary>
        /// <param name="e">Event args</param>
        protected virtual void OnAnnouncementsNotifierClosed(EventArgs e)
        {
           // Same null check as for the area event.
           if (AnnouncementsNotifierClosed != null)
           {
             AnnouncementsNotifierClosed(this,e);
           }
        }
        
        /// <summary>
        /// Fire AnnouncementAreaClicked event on clicking the notification area
        /// </summary>
        private void panelAnnoucementContainer_Click(object sender, System.EventArgs e)
        {
          OnAnnouncementAreaClicked(e);
        }

        private void winBttnClose_Click(object sender, System.EventArgs e)
        {
          OnAnnouncementsNotifierClosed(e);
        }
        #endregion

        private void lblAnnoucementText_Click(object sender, EventArgs e)
        {
          OnAnnouncementAreaClicked(e);
        }

        private void pictureAnnouncementIcon_Click(object sender, EventArgs e)
        {
          OnAnnouncementAreaClicked(e);
        }
	}
}
