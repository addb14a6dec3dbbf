namespace IxneLia.SharedCodeUI.Physicians.ReferringRequest
{
    public partial class UsrCtrlTransAccList : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UsrCtrlTransAccList()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTrasnAccountsContainer = new System.Windows.Forms.Panel();
            this.usrCtrlTransAccRoutingEntry3 = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlTransAccRoutingEntry();
            this.usrCtrlTransAccRoutingEntry2 = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlTransAccRoutingEntry();
            this.usrCtrlTransAccRoutingEntry1 = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlTransAccRoutingEntry();
            this.usrCtrlTransAccRoutingEntry11 = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlTransAccRoutingEntry();
            this.bttnSelectAll = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panelTrasnAccountsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTrasnAccountsContainer
            // 
            this.panelTrasnAccountsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTrasnAccountsContainer.AutoScroll = true;
            this.panelTrasnAccountsContainer.Controls.Add(this.usrCtrlTransAccRoutingEntry3);
            this.panelTrasnAccountsContainer.Controls.Add(this.usrCtrlTransAccRoutingEntry2);
            this.panelTrasnAccountsContainer.Controls.Add(this.usrCtrlTransAccRoutingEntry1);
            this.panelTrasnAccountsContainer.Location = new System.Drawing.Point(3, 6);
            this.panelTrasnAccountsContainer.Name = "panelTrasnAccountsContainer";
            this.panelTrasnAccountsContainer.Size = new System.Drawing.Size(366, 123);
            this.panelTrasnAccountsContainer.TabIndex = 0;
            // 
            // usrCtrlTransAccRoutingEntry3
            // 
            this.usrCtrlTransAccRoutingEntry3.Dock = System.Windows.Forms.DockStyle.Top;
            this.usrCtrlTransAccRoutingEntry3.FaxingEnabled = true;
            this.usrCtrlTransAccRoutingEntry3.FaxNumber = "";
            this.usrCtrlTransAccRoutingEntry3.Location = new System.Drawing.Point(0, 48);
            this.usrCtrlTransAccRoutingEntry3.Name = "usrCtrlTransAccRoutingEntry3";
            this.usrCtrlTransAccRoutingEntry3.RoutingEnabled = true;
            this.usrCtrlTransAccRoutingEntry3.Size = new System.Drawing.Size(366, 24);
            this.usrCtrlTransAccRoutingEntry3.TabIndex = 2;
            this.usrCtrlTransAccRoutingEntry3.TransAccName = "xyz";
            // 
            // usrCtrlTransAccRoutingEntry2
            // 
            this.usrCtrlTransAccRoutingEntry2.Dock = System.Windows.Forms.DockStyle.Top;
            this.usrCtrlTransAccRoutingEntry2.FaxingEnabled = true;
            this.usrCtrlTransAccRoutingEntry2.FaxNumber = "";
            this.usrCtrlTransAccRoutingEntry2.Location = new System.Drawing.Point(0, 24);
            this.usrCtrlTransAccRoutingEntry2.Name = "usrCtrlTransAccRoutingEntry2";
            this.usrCtrlTransAccRoutingEntry2.RoutingEnabled = true;
            this.usrCtrlTransAccRoutingEntry2.Size = new System.Drawing.Size(366, 24);
            this.usrCtrlTransAccRoutingEntry2.TabIndex = 1;
            this.usrCtrlTransAccRoutingEntry2.TransAccName = "demo";
            // 
            // usrCtrlTransAccRoutingEntry1
            // 
            this.usrCtrlTransAccRoutingEntry1.Dock = System.Windows.Forms.DockStyle.Top;
            this.usrCtrlTransAccRoutingEntry1.FaxingEnabled = true;
            this.usrCtrlTransAccRoutingEntry1.FaxNumber = "";
            this.usrCtrlTransAccRoutingEntry1.Location = new System.Drawing.Point(0, 0);
            this.usrCtrlTransAccRoutingEntry1.Name = "usrCtrlTransAccRoutingEntry1";
            this.usrCtrlTransAccRoutingEntry1.RoutingEnabled = true;
            this.usrCtrlTransAccRoutingEntry1.Size = new System.Drawing.Size(366, 24);
            this.usrCtrlTransAccRoutingEntry1.TabIndex = 0;
            this.usrCtrlTransAccRoutingEntry1.TransAccName = "aamt";
            // 
            // usrCtrlTransAccRoutingEntry11
            // 
            this.usrCtrlTransAccRoutingEntry11.FaxingEnabled = true;
            this.usrCtrlTransAccRoutingEntry11.FaxNumber = "";
            this.usrCtrlTransAccRoutingEntry11.Location = new System.Drawing.Point(0, 0);
            this.usrCtrlTransAccRoutingEntry11.Name = "usrCtrlTransAccRoutingEntry11";
            this.usrCtrlTransAccRoutingEntry11.RoutingEnabled = true;
            this.usrCtrlTransAccRoutingEntry11.Size = new System.Drawing.Size(363, 24);
            this.usrCtrlTransAccRoutingEntry11.TabIndex = 0;
            this.usrCtrlTransAccRoutingEntry11.TransAccName = "";
            // 
            // bttnSelectAll
            // 
            this.bttnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bttnSelectAll.Location = new System.Drawing.Point(375, 6);
            this.bttnSelectAll.Name = "bttnSelectAll";
            this.bttnSelectAll.TabIndex = 1;
            this.bttnSelectAll.Text = "Select All";
            this.bttnSelectAll.Click += new System.EventHandler(this.bttnSelectAll_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(375, 33);
            this.button1.Name = "button1";
            this.button1.TabIndex = 2;
            this.button1.Text = "Clear All";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // UsrCtrlTransAccList
            // 
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bttnSelectAll);
            this.Controls.Add(this.panelTrasnAccountsContainer);
            this.Name = "UsrCtrlTransAccList";
            this.Size = new System.Drawing.Size(456, 135);
            this.panelTrasnAccountsContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panelTrasnAccountsContainer;
        private System.Windows.Forms.Button bttnSelectAll;
        private System.Windows.Forms.Button button1;
        private UsrCtrlTransAccRoutingEntry usrCtrlTransAccRoutingEntry11;
        private UsrCtrlTransAccRoutingEntry usrCtrlTransAccRoutingEntry1;
        private UsrCtrlTransAccRoutingEntry usrCtrlTransAccRoutingEntry2;
        private UsrCtrlTransAccRoutingEntry usrCtrlTransAccRoutingEntry3;
    }
}
