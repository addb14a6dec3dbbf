using System.ComponentModel;

namespace IxneLia.TouchType3.UI.Components
{
    partial class UserCtrlSearchPane
    {
        /// <summary>Required designer variable.</summary>
        private IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.smartExplorerTaskPane1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.groupVoiceFiles = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Search Voice Files");
            this.taskVoicesBy = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by voice Id...");
            this.taskVoicesByExtID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by external id...");
            this.taskVoicesByTransID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by transcription Id...");
            this.taskVoicesByOther = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by all other criteria...");
            this.groupReports = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Search Reports");
            this.taskReportsByTransID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by transcription id...");
            this.taskReportsByVoiceID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by voice id...");
            this.taskReportsByPatient = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by patient...");
            this.taskReportsByOther = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by all other criteria...");
            this.groupOpenSearches = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Open Searches");
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).BeginInit();
            this.SuspendLayout();
            // 
            // smartExplorerTaskPane1
            // 
            this.smartExplorerTaskPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartExplorerTaskPane1.Items.AddRange(new object[] {
            this.groupVoiceFiles,
            this.groupReports,
            this.groupOpenSearches});
            this.smartExplorerTaskPane1.Location = new System.Drawing.Point(0, 0);
            this.smartExplorerTaskPane1.Name = "smartExplorerTaskPane1";
            this.smartExplorerTaskPane1.Size = new System.Drawing.Size(192, 392);
            this.smartExplorerTaskPane1.TabIndex = 0;
            this.smartExplorerTaskPane1.Text = "smartExplorerTaskPane1";
            // 
            // groupVoiceFiles
            // 
            this.groupVoiceFiles.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupVoiceFiles.Items.AddRange(new object[] {
            this.taskVoicesBy,
            this.taskVoicesByExtID,
            this.taskVoicesByTransID,
            this.taskVoicesByOther});
            this.groupVoiceFiles.Text = "Search Voice Files";
            // 
            // taskVoicesBy
            // 
            this.taskVoicesBy.Text = "by voice Id...";
            // 
            // taskVoicesByExtID
            // 
            this.taskVoicesByExtID.Text = "by external id...";
            // 
            // taskVoicesByTransID
            // 
            this.taskVoicesByTransID.Text = "by transcription Id...";
            // 
            // taskVoicesByOther
            // 
            this.taskVoicesByOther.Text = "by all other criteria...";
            // 
            // groupReports
            // 
            this.groupReports.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupReports.Items.AddRange(new object[] {
            this.taskReportsByTransID,
            this.taskReportsByVoiceID,
            this.taskReportsByPatient,
            this.taskReportsByOther});
            this.groupReports.Text = "Search Reports";
            // 
            // taskReportsByTransID
            // 
            this.taskReportsByTransID.Text = "by transcription id...";
            // 
            // taskReportsByVoiceID
            // 
            this.taskReportsByVoiceID.Text = "by voice id...";
            // 
            // taskReportsByPatient
            // 
            this.taskReportsByPatient.Text = "by patient...";
            // 
            // taskReportsByOther
            // 
            this.taskReportsByOther.Text = "by all other criteria...";
            // 
            // groupOpenSearches
            // 
            this.groupOpenSearches.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupOpenSearches.OverFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupOpenSearches.Text = "Open Searches";
            // 
            // UserCtrlSearchPane
            // 
            this.Controls.Add(this.smartExplorerTaskPane1);
            this.Name = "UserCtrlSearchPane";
            this.Size = new System.Drawing.Size(192, 392);
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupVoiceFiles;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesBy;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesByExtID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesByTransID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesByOther;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupReports;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByTransID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByVoiceID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByPatient;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByOther;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupOpenSearches;
    }
}
