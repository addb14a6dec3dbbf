namespace IxneLia.UpdateAgent
{
    public partial class FormListApps
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lineFormSeparator = new System.Windows.Forms.Label();
            this.listviewInstalledApps = new System.Windows.Forms.ListView();
            this.colhdrAppName = new System.Windows.Forms.ColumnHeader();
            this.colhdrStatus = new System.Windows.Forms.ColumnHeader();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cmdUpdate = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            //PictureBox1
            //
            this.PictureBox1.Location = new System.Drawing.Point(12, 12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(32, 32);
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            //
            //Label1
            //
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.Label1.Location = new System.Drawing.Point(56, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(352, 18);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Update Agent";
            //
            //Label2
            //
            this.Label2.Location = new System.Drawing.Point(56, 30);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(352, 18);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Check the applications to update, then click Update.";
            //
            //lineFormSeparator
            //
            this.lineFormSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineFormSeparator.Location = new System.Drawing.Point(0, 56);
            this.lineFormSeparator.Name = "lineFormSeparator";
            this.lineFormSeparator.Size = new System.Drawing.Size(420, 2);
            this.lineFormSeparator.TabIndex = 3;
            //
            //listviewInstalledApps
            //
            this.listviewInstalledApps.CheckBoxes = true;
            this.listviewInstalledApps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colhdrAppName, this.colhdrStatus });
            this.listviewInstalledApps.FullRowSelect = true;
            this.listviewInstalledApps.Location = new System.Drawing.Point(12, 68);
            this.listviewInstalledApps.Name = "listviewInstalledApps";
            this.listviewInstalledApps.Size = new System.Drawing.Size(396, 170);
            this.listviewInstalledApps.TabIndex = 4;
            this.listviewInstalledApps.View = System.Windows.Forms.View.Details;
            //
            //colhdrAppName
            //
            this.colhdrAppName.Text = "Application";
            this.colhdrAppName.Width = 140;
            //
            //colhdrStatus
            //
            this.colhdrStatus.Text = "Status";
            this.colhdrStatus.Width = 250;
            //
            //Label3
            //
            this.Label3.Location = new System.Drawing.Point(12, 246);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(48, 18);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Status:";
            //
            //lblStatus
            //
            this.lblStatus.Location = new System.Drawing.Point(60, 246);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(348, 32);
            this.lblStatus.TabIndex = 6;
            //
            //lblVersion
            //
            this.lblVersion.Location = new System.Drawing.Point(12, 294);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(200, 18);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "Version";
            //
            //cmdUpdate
            //
            this.cmdUpdate.Location = new System.Drawing.Point(252, 289);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.TabIndex = 8;
            this.cmdUpdate.Text = "Update";
            //
            //cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(333, 289);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "Cancel";
            //
            //FormListApps
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(420, 322);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.listviewInstalledApps);
            this.Controls.Add(this.lineFormSeparator);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormListApps";
            this.Text = "Update Agent";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
