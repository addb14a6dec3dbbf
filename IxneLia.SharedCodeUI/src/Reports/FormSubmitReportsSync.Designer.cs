namespace IxneLia.SharedCodeUI.Reports
{
    partial class FormSubmitReportsSync
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSubmitReportsSync));
            this.bttnCancel = new System.Windows.Forms.Button();
            this.lblProgressText = new System.Windows.Forms.Label();
            this.timerDelayedStart = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxServerComm = new System.Windows.Forms.PictureBox();
            this.pictureBoxError = new System.Windows.Forms.PictureBox();
            this.pictureBoxSuccess = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxExchange = new System.Windows.Forms.PictureBox();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // bttnCancel
            // 
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bttnCancel.Location = new System.Drawing.Point(240, 64);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "Cancel";
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // lblProgressText
            // 
            this.lblProgressText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProgressText.Location = new System.Drawing.Point(72, 16);
            this.lblProgressText.Name = "lblProgressText";
            this.lblProgressText.Size = new System.Drawing.Size(240, 32);
            this.lblProgressText.TabIndex = 3;
            this.lblProgressText.Text = "Progress";
            // 
            // timerDelayedStart
            // 
            this.timerDelayedStart.Interval = 500;
            this.timerDelayedStart.Tick += new System.EventHandler(this.timerDelayedStart_Tick);
            // 
            // pictureBoxServerComm
            // 
            this.pictureBoxServerComm.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxServerComm.Image")));
            this.pictureBoxServerComm.Location = new System.Drawing.Point(16, 16);
            this.pictureBoxServerComm.Name = "pictureBoxServerComm";
            this.pictureBoxServerComm.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxServerComm.TabIndex = 4;
            this.pictureBoxServerComm.TabStop = false;
            // 
            // pictureBoxError
            // 
            this.pictureBoxError.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxError.Image")));
            this.pictureBoxError.Location = new System.Drawing.Point(184, 56);
            this.pictureBoxError.Name = "pictureBoxError";
            this.pictureBoxError.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxError.TabIndex = 4;
            this.pictureBoxError.TabStop = false;
            this.pictureBoxError.Visible = false;
            // 
            // pictureBoxSuccess
            // 
            this.pictureBoxSuccess.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSuccess.Image")));
            this.pictureBoxSuccess.Location = new System.Drawing.Point(144, 56);
            this.pictureBoxSuccess.Name = "pictureBoxSuccess";
            this.pictureBoxSuccess.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxSuccess.TabIndex = 4;
            this.pictureBoxSuccess.TabStop = false;
            this.pictureBoxSuccess.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(184, 56);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBoxExchange
            // 
            this.pictureBoxExchange.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxExchange.Image")));
            this.pictureBoxExchange.Location = new System.Drawing.Point(96, 56);
            this.pictureBoxExchange.Name = "pictureBoxExchange";
            this.pictureBoxExchange.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxExchange.TabIndex = 4;
            this.pictureBoxExchange.TabStop = false;
            this.pictureBoxExchange.Visible = false;
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
            this.pictureBoxWarning.Location = new System.Drawing.Point(48, 56);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWarning.TabIndex = 5;
            this.pictureBoxWarning.TabStop = false;
            this.pictureBoxWarning.Visible = false;
            // 
            // FormSubmitReportsSync
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(322, 93);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxWarning);
            this.Controls.Add(this.pictureBoxServerComm);
            this.Controls.Add(this.lblProgressText);
            this.Controls.Add(this.bttnCancel);
            this.Controls.Add(this.pictureBoxError);
            this.Controls.Add(this.pictureBoxSuccess);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBoxExchange);
            // The title before the border, as in FormTransAccPreferences (Mono would cut the buttons at the bottom).
            this.Text = "Submit Reports";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSubmitReportsSync";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormSubmitReportsSync_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
