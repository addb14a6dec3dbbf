/*
 * Lets the user edit per-account preferences for the transcription accounts that the account
 * manager returns for the dictating role. On load it fills the account list and builds a cache
 * holding one TransAccountPreferences per account name. Choosing an account copies its cached
 * values into the controls, with AccountLoading set so the radio handlers do not write them
 * straight back. Each control handler then writes its change into the cache entry of the selected
 * account. Only OK copies every cached entry onto the manager's account objects and saves them;
 * Cancel leaves the accounts untouched.
 */
namespace IxneLia.TouchType5.UI.Forms
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	
	using IxneLia.SharedCodeCS.Entity;
	using static IxneLia.SharedCodeCS.Entity.Managers;
	using IxneLia.SharedCodeCS.Entity.Physicians;
	using IxneLia.SharedCodeCS.Entity.Reports;
	using IxneLia.SharedCodeCS.Entity.TransAccounts;
	using SharedManagers = IxneLia.SharedCodeCS.Entity.Managers;
	using SharedUIManagers = IxneLia.SharedCodeUI.Reports;
	using IxneLia.SharedCodeCS.Util;
	using IxneLia.SharedCodeUI.Physicians;

	public class FormTransAccPreferences : System.Windows.Forms.Form
	{
	
		private System.Windows.Forms.Button bttnDictPhysiciansPersonalList;
		private System.Windows.Forms.Button bttnManageReportWorktypesList;
		private System.Windows.Forms.Button bttnCancel;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ListBox listBoxAccounts;
		private System.Windows.Forms.GroupBox groupBoxDictPhysician;
		private System.Windows.Forms.GroupBox groupBoxReportWorktype;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioBttnPhysicianUseServer;
		private System.Windows.Forms.RadioButton radioBttnPhysicianUseLocal;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDefaultPhysician;
		private System.Windows.Forms.Button bttnChangeDefaultPhysician;
		private System.Windows.Forms.Button bttnClearDefaultPhysician;
		private System.Windows.Forms.Button bttnClearDefaultWorktype;
		private System.Windows.Forms.Button bttnChangeDefaultWorktype;
		private System.Windows.Forms.TextBox txtDefaultWorktype;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton radioBttnWorktypeUseLocal;
		private System.Windows.Forms.RadioButton radioBttnWorktypeUseServer;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBoxTemplates;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbTemplate;
		private System.Windows.Forms.Button bttnBrowseTemplate;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.OpenFileDialog openFileDialogTemplate;
		/// <summary>
		/// Holds the values being edited, keyed by account name, one entry per list box item;
		/// rebuilt by PopulateAccountsList and read by every handler through
		/// GetSelectedAccountName.
		/// </summary>
		private KeyedList _transAccountPreferencesCache;
		private System.Windows.Forms.Button bttnClearTemplate;
		private System.Windows.Forms.CheckBox checkSubmitIncomplete;
		private System.Windows.Forms.GroupBox groupBoxReportSubmission;
		private System.Windows.Forms.CheckBox checkAllowQASubmissionsOnly;
		private bool AccountsInList
		{
			get { return (this.listBoxAccounts.Items.Count > 0); }
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Set while an account is being loaded, so control changes are not written back to the preferences
		private bool AccountLoading = false;

		public FormTransAccPreferences()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Wires every handler except listBoxAccounts_SelectedIndexChanged, which the Load handler
		/// attaches once the account list and cache exist.
		/// </summary>
		private void InitializeComponent()
		{
			this.bttnDictPhysiciansPersonalList = new System.Windows.Forms.Button();
			this.bttnManageReportWorktypesList = new System.Windows.Forms.Button();
			this.bttnOK = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.listBoxAccounts = new System.Windows.Forms.ListBox();
			this.groupBoxDictPhysician = new System.Windows.Forms.GroupBox();
			this.bttnClearDefaultPhysician = new System.Windows.Forms.Button();
			this.bttnChangeDefaultPhysician = new System.Windows.Forms.Button();
			this.txtDefaultPhysician = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radioBttnPhysicianUseLocal = new System.Windows.Forms.RadioButton();
			this.radioBttnPhysicianUseServer = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.groupBoxReportWorktype = new System.Windows.Forms.GroupBox();
			this.bttnClearDefaultWorktype = new System.Windows.Forms.Button();
			this.bttnChangeDefaultWorktype = new System.Windows.Forms.Button();
			this.txtDefaultWorktype = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.radioBttnWorktypeUseLocal = new System.Windows.Forms.RadioButton();
			this.radioBttnWorktypeUseServer = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBoxTemplates = new System.Windows.Forms.GroupBox();
			this.bttnClearTemplate = new System.Windows.Forms.Button();
			this.cmbTemplate = new System.Windows.Forms.ComboBox();
			this.bttnBrowseTemplate = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.openFileDialogTemplate = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxReportSubmission = new System.Windows.Forms.GroupBox();
			this.checkAllowQASubmissionsOnly = new System.Windows.Forms.CheckBox();
			this.checkSubmitIncomplete = new System.Windows.Forms.CheckBox();
			this.groupBoxDictPhysician.SuspendLayout();
			this.groupBoxReportWorktype.SuspendLayout();
			this.groupBoxTemplates.SuspendLayout();
			this.groupBoxReportSubmission.SuspendLayout();
			this.SuspendLayout();
			// 
			// bttnDictPhysiciansPersonalList
			// 
			this.bttnDictPhysiciansPersonalList.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnDictPhysiciansPersonalList.Location = new System.Drawing.Point(297, 42);
			this.bttnDictPhysiciansPersonalList.Name = "bttnDictPhysiciansPersonalList";
			this.bttnDictPhysiciansPersonalList.Size = new System.Drawing.Size(66, 23);
			this.bttnDictPhysiciansPersonalList.TabIndex = 0;
			this.bttnDictPhysiciansPersonalList.Text = "Modify...";
			this.bttnDictPhysiciansPersonalList.Click += new System.EventHandler(this.bttnDictPhysiciansPersonalList_Click);
			// 
			// bttnManageReportWorktypesList
			// 
			this.bttnManageReportWorktypesList.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnManageReportWorktypesList.Location = new System.Drawing.Point(297, 42);
			this.bttnManageReportWorktypesList.Name = "bttnManageReportWorktypesList";
			this.bttnManageReportWorktypesList.Size = new System.Drawing.Size(66, 23);
			this.bttnManageReportWorktypesList.TabIndex = 1;
			this.bttnManageReportWorktypesList.Text = "Modify...";
			this.bttnManageReportWorktypesList.Click += new System.EventHandler(this.bttnManageReportWorktypesList_Click);
			// 
			// bttnOK
			// 
			this.bttnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnOK.Location = new System.Drawing.Point(416, 468);
			this.bttnOK.Name = "bttnOK";
			this.bttnOK.TabIndex = 34;
			this.bttnOK.Text = "&OK";
			this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(494, 468);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 35;
			this.bttnCancel.Text = "Ca&ncel";
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			// 
			// label13
			// 
			this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label13.Location = new System.Drawing.Point(-36, 460);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(614, 2);
			this.label13.TabIndex = 33;
			this.label13.Text = "label13";
			// 
			// listBoxAccounts
			// 
			this.listBoxAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.listBoxAccounts.Location = new System.Drawing.Point(6, 9);
			this.listBoxAccounts.Name = "listBoxAccounts";
			this.listBoxAccounts.Size = new System.Drawing.Size(129, 433);
			this.listBoxAccounts.TabIndex = 36;
			this.listBoxAccounts.SelectedIndexChanged += new System.EventHandler(this.listBoxAccounts_SelectedIndexChanged_1);
			// 
			// groupBoxDictPhysician
			// 
			this.groupBoxDictPhysician.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDictPhysician.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.bttnClearDefaultPhysician,
																								this.bttnChangeDefaultPhysician,
																								this.txtDefaultPhysician,
																								this.label3,
																								this.radioBttnPhysicianUseLocal,
																								this.radioBttnPhysicianUseServer,
																								this.label2,
																								this.bttnDictPhysiciansPersonalList});
			this.groupBoxDictPhysician.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxDictPhysician.Location = new System.Drawing.Point(144, 42);
			this.groupBoxDictPhysician.Name = "groupBoxDictPhysician";
			this.groupBoxDictPhysician.Size = new System.Drawing.Size(425, 129);
			this.groupBoxDictPhysician.TabIndex = 37;
			this.groupBoxDictPhysician.TabStop = false;
			this.groupBoxDictPhysician.Text = "Dictating Physicians";
			// 
			// bttnClearDefaultPhysician
			// 
			this.bttnClearDefaultPhysician.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnClearDefaultPhysician.Location = new System.Drawing.Point(279, 96);
			this.bttnClearDefaultPhysician.Name = "bttnClearDefaultPhysician";
			this.bttnClearDefaultPhysician.Size = new System.Drawing.Size(57, 23);
			this.bttnClearDefaultPhysician.TabIndex = 7;
			this.bttnClearDefaultPhysician.Text = "Clear";
			this.bttnClearDefaultPhysician.Click += new System.EventHandler(this.bttnClearDefaultPhysician_Click);
			// 
			// bttnChangeDefaultPhysician
			// 
			this.bttnChangeDefaultPhysician.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnChangeDefaultPhysician.Location = new System.Drawing.Point(204, 96);
			this.bttnChangeDefaultPhysician.Name = "bttnChangeDefaultPhysician";
			this.bttnChangeDefaultPhysician.Size = new System.Drawing.Size(66, 23);
			this.bttnChangeDefaultPhysician.TabIndex = 6;
			this.bttnChangeDefaultPhysician.Text = "Change..";
			this.bttnChangeDefaultPhysician.Click += new System.EventHandler(this.bttnChangeDefaultPhysician_Click);
			// 
			// txtDefaultPhysician
			// 
			this.txtDefaultPhysician.Location = new System.Drawing.Point(30, 96);
			this.txtDefaultPhysician.Name = "txtDefaultPhysician";
			this.txtDefaultPhysician.ReadOnly = true;
			this.txtDefaultPhysician.Size = new System.Drawing.Size(165, 20);
			this.txtDefaultPhysician.TabIndex = 5;
			this.txtDefaultPhysician.Text = "";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(6, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(202, 21);
			this.label3.TabIndex = 4;
			this.label3.Text = "Default Dictating Physician:";
			// 
			// radioBttnPhysicianUseLocal
			// 
			this.radioBttnPhysicianUseLocal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioBttnPhysicianUseLocal.Location = new System.Drawing.Point(162, 42);
			this.radioBttnPhysicianUseLocal.Name = "radioBttnPhysicianUseLocal";
			this.radioBttnPhysicianUseLocal.Size = new System.Drawing.Size(129, 24);
			this.radioBttnPhysicianUseLocal.TabIndex = 3;
			this.radioBttnPhysicianUseLocal.Text = "Use my personal list";
			this.radioBttnPhysicianUseLocal.CheckedChanged += new System.EventHandler(this.radioBttnPhysicianUseLocal_CheckedChanged);
			// 
			// radioBttnPhysicianUseServer
			// 
			this.radioBttnPhysicianUseServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioBttnPhysicianUseServer.Location = new System.Drawing.Point(24, 42);
			this.radioBttnPhysicianUseServer.Name = "radioBttnPhysicianUseServer";
			this.radioBttnPhysicianUseServer.Size = new System.Drawing.Size(120, 24);
			this.radioBttnPhysicianUseServer.TabIndex = 2;
			this.radioBttnPhysicianUseServer.Text = "Use server list";
			this.radioBttnPhysicianUseServer.CheckedChanged += new System.EventHandler(this.radioBttnPhysicianUseServer_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(6, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(410, 21);
			this.label2.TabIndex = 1;
			this.label2.Text = "When selecting a dictating physician";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTitle
			// 
			this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(144, 12);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(410, 27);
			this.labelTitle.TabIndex = 38;
			this.labelTitle.Text = "Settings for Transcription Account \'\'";
			// 
			// groupBoxReportWorktype
			// 
			this.groupBoxReportWorktype.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxReportWorktype.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.bttnClearDefaultWorktype,
																								 this.bttnChangeDefaultWorktype,
																								 this.txtDefaultWorktype,
																								 this.label4,
																								 this.radioBttnWorktypeUseLocal,
																								 this.radioBttnWorktypeUseServer,
																								 this.label5,
																								 this.bttnManageReportWorktypesList});
			this.groupBoxReportWorktype.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxReportWorktype.Location = new System.Drawing.Point(144, 177);
			this.groupBoxReportWorktype.Name = "groupBoxReportWorktype";
			this.groupBoxReportWorktype.Size = new System.Drawing.Size(425, 129);
			this.groupBoxReportWorktype.TabIndex = 39;
			this.groupBoxReportWorktype.TabStop = false;
			this.groupBoxReportWorktype.Text = "Report Worktypes";
			// 
			// bttnClearDefaultWorktype
			// 
			this.bttnClearDefaultWorktype.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnClearDefaultWorktype.Location = new System.Drawing.Point(279, 96);
			this.bttnClearDefaultWorktype.Name = "bttnClearDefaultWorktype";
			this.bttnClearDefaultWorktype.Size = new System.Drawing.Size(57, 23);
			this.bttnClearDefaultWorktype.TabIndex = 15;
			this.bttnClearDefaultWorktype.Text = "Clear";
			this.bttnClearDefaultWorktype.Click += new System.EventHandler(this.bttnClearDefaultWorktype_Click);
			// 
			// bttnChangeDefaultWorktype
			// 
			this.bttnChangeDefaultWorktype.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnChangeDefaultWorktype.Location = new System.Drawing.Point(204, 96);
			this.bttnChangeDefaultWorktype.Name = "bttnChangeDefaultWorktype";
			this.bttnChangeDefaultWorktype.Size = new System.Drawing.Size(66, 23);
			this.bttnChangeDefaultWorktype.TabIndex = 14;
			this.bttnChangeDefaultWorktype.Text = "Change..";
			this.bttnChangeDefaultWorktype.Click += new System.EventHandler(this.bttnChangeDefaultWorktype_Click);
			// 
			// txtDefaultWorktype
			// 
			this.txtDefaultWorktype.Location = new System.Drawing.Point(30, 96);
			this.txtDefaultWorktype.Name = "txtDefaultWorktype";
			this.txtDefaultWorktype.ReadOnly = true;
			this.txtDefaultWorktype.Size = new System.Drawing.Size(165, 20);
			this.txtDefaultWorktype.TabIndex = 13;
			this.txtDefaultWorktype.Text = "";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(6, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(202, 21);
			this.label4.TabIndex = 12;
			this.label4.Text = "Default Report Worktype:";
			// 
			// radioBttnWorktypeUseLocal
			// 
			this.radioBttnWorktypeUseLocal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioBttnWorktypeUseLocal.Location = new System.Drawing.Point(162, 42);
			this.radioBttnWorktypeUseLocal.Name = "radioBttnWorktypeUseLocal";
			this.radioBttnWorktypeUseLocal.Size = new System.Drawing.Size(129, 24);
			this.radioBttnWorktypeUseLocal.TabIndex = 11;
			this.radioBttnWorktypeUseLocal.Text = "Use my personal list";
			this.radioBttnWorktypeUseLocal.CheckedChanged += new System.EventHandler(this.radioBttnWorktypeUseLocal_CheckedChanged);
			// 
			// radioBttnWorktypeUseServer
			// 
			this.radioBttnWorktypeUseServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioBttnWorktypeUseServer.Location = new System.Drawing.Point(24, 42);
			this.radioBttnWorktypeUseServer.Name = "radioBttnWorktypeUseServer";
			this.radioBttnWorktypeUseServer.Size = new System.Drawing.Size(120, 24);
			this.radioBttnWorktypeUseServer.TabIndex = 10;
			this.radioBttnWorktypeUseServer.Text = "Use server list";
			this.radioBttnWorktypeUseServer.CheckedChanged += new System.EventHandler(this.radioBttnWorktypeUseServer_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(6, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(410, 21);
			this.label5.TabIndex = 9;
			this.label5.Text = "When selecting a report worktype";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxTemplates
			// 
			this.groupBoxTemplates.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.bttnClearTemplate,
																							this.cmbTemplate,
																							this.bttnBrowseTemplate,
																							this.label6});
			this.groupBoxTemplates.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxTemplates.Location = new System.Drawing.Point(144, 312);
			this.groupBoxTemplates.Name = "groupBoxTemplates";
			this.groupBoxTemplates.Size = new System.Drawing.Size(423, 51);
			this.groupBoxTemplates.TabIndex = 41;
			this.groupBoxTemplates.TabStop = false;
			this.groupBoxTemplates.Text = "Templates";
			// 
			// bttnClearTemplate
			// 
			this.bttnClearTemplate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnClearTemplate.Location = new System.Drawing.Point(324, 21);
			this.bttnClearTemplate.Name = "bttnClearTemplate";
			this.bttnClearTemplate.Size = new System.Drawing.Size(57, 23);
			this.bttnClearTemplate.TabIndex = 44;
			this.bttnClearTemplate.Text = "Clear";
			this.bttnClearTemplate.Click += new System.EventHandler(this.bttnClearTemplate_Click);
			// 
			// cmbTemplate
			// 
			this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTemplate.DropDownWidth = 400;
			this.cmbTemplate.Location = new System.Drawing.Point(63, 21);
			this.cmbTemplate.Name = "cmbTemplate";
			this.cmbTemplate.Size = new System.Drawing.Size(192, 21);
			this.cmbTemplate.TabIndex = 42;
			this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
			// 
			// bttnBrowseTemplate
			// 
			this.bttnBrowseTemplate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnBrowseTemplate.Location = new System.Drawing.Point(261, 21);
			this.bttnBrowseTemplate.Name = "bttnBrowseTemplate";
			this.bttnBrowseTemplate.Size = new System.Drawing.Size(57, 23);
			this.bttnBrowseTemplate.TabIndex = 43;
			this.bttnBrowseTemplate.Text = "&Browse...";
			this.bttnBrowseTemplate.Click += new System.EventHandler(this.bttnBrowseTemplate_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(51, 23);
			this.label6.TabIndex = 41;
			this.label6.Text = "Default:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// openFileDialogTemplate
			// 
			this.openFileDialogTemplate.Filter = "Word Templates (*.dot)|*.dot|All files (*.*)|*.*";
			this.openFileDialogTemplate.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogTemplate_FileOk);
			// 
			// groupBoxReportSubmission
			// 
			this.groupBoxReportSubmission.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.checkAllowQASubmissionsOnly,
																								   this.checkSubmitIncomplete});
			this.groupBoxReportSubmission.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxReportSubmission.Location = new System.Drawing.Point(144, 369);
			this.groupBoxReportSubmission.Name = "groupBoxReportSubmission";
			this.groupBoxReportSubmission.Size = new System.Drawing.Size(423, 72);
			this.groupBoxReportSubmission.TabIndex = 42;
			this.groupBoxReportSubmission.TabStop = false;
			this.groupBoxReportSubmission.Text = "Report Submission";
			// 
			// checkAllowQASubmissionsOnly
			// 
			this.checkAllowQASubmissionsOnly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkAllowQASubmissionsOnly.Location = new System.Drawing.Point(9, 48);
			this.checkAllowQASubmissionsOnly.Name = "checkAllowQASubmissionsOnly";
			this.checkAllowQASubmissionsOnly.Size = new System.Drawing.Size(402, 21);
			this.checkAllowQASubmissionsOnly.TabIndex = 1;
			this.checkAllowQASubmissionsOnly.Text = "Allow QA Submissions Only";
			this.checkAllowQASubmissionsOnly.CheckedChanged += new System.EventHandler(this.checkAllowQASubmissionsOnly_CheckedChanged);
			// 
			// checkSubmitIncomplete
			// 
			this.checkSubmitIncomplete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkSubmitIncomplete.Location = new System.Drawing.Point(9, 21);
			this.checkSubmitIncomplete.Name = "checkSubmitIncomplete";
			this.checkSubmitIncomplete.Size = new System.Drawing.Size(402, 21);
			this.checkSubmitIncomplete.TabIndex = 0;
			this.checkSubmitIncomplete.Text = "Always submit reports as Incomplete.";
			this.checkSubmitIncomplete.CheckedChanged += new System.EventHandler(this.checkSubmitIncomplete_CheckedChanged);
			// 
			// FormTransAccPreferences
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 496);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxReportSubmission,
																		  this.groupBoxTemplates,
																		  this.groupBoxReportWorktype,
																		  this.labelTitle,
																		  this.groupBoxDictPhysician,
																		  this.listBoxAccounts,
																		  this.bttnOK,
																		  this.bttnCancel,
																		  this.label13});
			// The title before the border, as in FormTransAccPreferences (Mono would cut the buttons at the bottom).
			this.Text = "Transcription Account Preferences";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormTransAccPreferences";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormTransAccPreferences_Load);
			this.groupBoxDictPhysician.ResumeLayout(false);
			this.groupBoxReportWorktype.ResumeLayout(false);
			this.groupBoxTemplates.ResumeLayout(false);
			this.groupBoxReportSubmission.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The dialog gets the account object from the manager, not the cached preferences, so its
		/// edits do not go through this form's OK or Cancel.
		/// </summary>
		private void bttnDictPhysiciansPersonalList_Click(object sender, System.EventArgs e)
		{
			FormManagePersonalDictatings dialog = new FormManagePersonalDictatings();
			dialog.superTransAccount = Managers.TransAccountManager.GetTransAccount(GetSelectedAccountName());
            dialog.ShowDialog();
			dialog.Dispose();
		}

		private void bttnManageReportWorktypesList_Click(object sender, System.EventArgs e)
		{
		    IxneLia.SharedCodeUI.Reports.FormManagePersonalWorktypes dialog = new IxneLia.SharedCodeUI.Reports.FormManagePersonalWorktypes();
		    dialog.superTransAccount = Managers.TransAccountManager.GetTransAccount(GetSelectedAccountName());
			dialog.ShowDialog();
			dialog.Dispose();
		}

		/// <summary>
		/// Order matters here: the cache must be filled before an account is selected, because
		/// LoadSelectedTransAccount reads the cache by the selected name.
		/// </summary>
		private void FormTransAccPreferences_Load(object sender, System.EventArgs e)
		{
			///////////////////////
			///// WYSIWYG Stuff /////
			/////////////////////////
			this.CenterToScreen();
			// With ControlBox off, Enter and Esc map to these buttons, which are the form's ways
			// to close.
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			/////////////////////////

			PopulateAccountsList();
			this.listBoxAccounts.SelectedIndexChanged += new EventHandler(listBoxAccounts_SelectedIndexChanged);
			// With no accounts nothing can be selected, and every handler needs a selected name,
			// so the editing groups and OK are disabled instead.
			if (AccountsInList)
			{
				listBoxAccounts.SelectedIndex = 0;
				LoadSelectedTransAccount();
			}
			else
			{
				DisableAllControls();
			}
		}

		/// <summary>
		/// Disables all the controls for samanaging Trans Account preferences
		/// </summary>
		private void DisableAllControls()
		{
			// The account list and Cancel stay enabled, so the form can still be closed without
			// committing.
			groupBoxDictPhysician.Enabled = false;
			groupBoxReportWorktype.Enabled = false;
			groupBoxTemplates.Enabled = false;
			groupBoxReportSubmission.Enabled = false;
			bttnOK.Enabled = false;
		}

		// Gets the list of trans accounts available in the server for the dictating role
		private KeyedList GetTransAccounts()
		{
			return Managers.TransAccountManager.GetTransAccounts(RoleFilter.FilterByDictatingRole);
		}

		// Gets a single SuperTransAccount given its name
		private SuperTransAccount GetTransAccount(string name)
		{
			return Managers.TransAccountManager.GetTransAccount(name);
		}

		/// <summary>
		/// Initializes the Accounts list and the cache of Trans Account Preferences being manipulated
		/// </summary>
		private void PopulateAccountsList()
		{
			// Each entry starts from the account's current settings; the accounts themselves are
			// not changed until CommitTransAccountPreferences.
			_transAccountPreferencesCache = new KeyedList();
			KeyedList transAccounts = GetTransAccounts();
			foreach (SuperTransAccount sta in transAccounts)
			{
				listBoxAccounts.Items.Add(sta.TransAccount.name);
				_transAccountPreferencesCache.Add(
					sta.TransAccount.name,
					new TransAccountPreferences(sta)
					);
			}
		}

		/// <summary>
		/// clears all the input fields
		/// </summary>
		private void ClearFields()
		{
			// Both radios are unchecked here and set again from the cache; the two checkboxes are
			// not reset here and are set at the end of LoadSelectedTransAccount.
			this.radioBttnPhysicianUseServer.Checked = false;
			this.radioBttnPhysicianUseLocal.Checked = false;
			this.txtDefaultPhysician.Text = "";

			this.radioBttnWorktypeUseServer.Checked = false;
			this.radioBttnWorktypeUseLocal.Checked = false;
			this.txtDefaultWorktype.Text = "";

			ClearTemplatesList();
			this.cmbTemplate.Text = "";
		}

		/// <summary>
		/// Clears the list of templates
		/// </summary>
		private void ClearTemplatesList()
		{
			this.cmbTemplate.Items.Clear();
		}

		/// <summary>
		/// Utility method used to store and sort templates dropdown items
		/// </summary>
		/// <param name="comboBox">Template drop down</param>
		/// <param name="fullpath">full path to use in comparison</param>
		/// <returns>index of item, or -1 if not found</returns>
		private int TemplateDropDownIndexOf(ComboBox comboBox, string fullpath)
		{
			// Linear scan with exact string comparison; items that are not TemplateDropDownItem
			// are skipped but still counted, so the index matches the combo's. Example: items for
			// A.dot and B.dot, searching B.dot's path gives 1; a missing path gives -1.
			int foundIndex = -1;
			int currentIndex = 0;

			foreach (object item in comboBox.Items)
			{
				SharedUIManagers.TemplateDropDownItem templateDDItem = item as SharedUIManagers.TemplateDropDownItem;
				if (null != templateDDItem && templateDDItem.TemplateFullPath == fullpath)
				{
					foundIndex = currentIndex;
					break;
				}
				currentIndex++;
			}
			return foundIndex;
		}

		/// <summary>
		/// Begins the Download of templates list from the server for the given
		/// trans account to the local drop down list
		/// </summary>
		private void BeginLoadTemplates(SuperTransAccount sta)
		{
			SharedUIManagers.FormDownloadingTemplates formDownloadingTemplates = new SharedUIManagers.FormDownloadingTemplates();
			formDownloadingTemplates.SuperTransAcc = sta;
			// The list is rebuilt only when the download dialog returns OK; otherwise the combo
			// keeps the items it holds: this account's on a reload, none after ClearFields.
			if (DialogResult.OK == formDownloadingTemplates.ShowDialog())
			{
				ClearTemplatesList();
				// Reads the cache by the selected name, so an account must be selected when this
				// runs.
				TransAccountPreferences transAccPreferences = (TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()];

				// Counts only items actually added; since the combo was just cleared, it equals
				// the new item's index. Example: downloads a.dot, a.dot, b.dot give items 0 and 1,
				// and a default of b.dot selects index 1.
				int currentIndex = 0;

				foreach (Template template in formDownloadingTemplates.TemplatesList)
				{
					string fullpath = Path.Combine(sta.Templates.TemplateDirectory, template.filename);
					int existingIndex = this.TemplateDropDownIndexOf(this.cmbTemplate, fullpath);
					if (existingIndex < 0)
					{
						// True when the template's file name carries its own folder. Example:
						// directory C:\T and filename sub\x.dot give C:\T\sub\x.dot, while
						// combining the bare name gives C:\T\x.dot, so the item is specific.
						bool isSpecific = fullpath != Path.Combine(sta.Templates.TemplateDirectory, Path.GetFileName(fullpath));
						SharedUIManagers.TemplateDropDownItem item = new SharedUIManagers.TemplateDropDownItem(fullpath, isSpecific);
						this.cmbTemplate.Items.Add(item);
						string itemValue = item.TemplateFullPath;
						if (itemValue == transAccPreferences.DefaultTemplate)
						{
							// Selecting raises cmbTemplate_SelectedIndexChanged, which stores this
							// same path back into the cache.
							this.cmbTemplate.SelectedIndex = currentIndex;
						}
						currentIndex++;
					}
				}

				// A stored default that the download did not contain, for example a file picked
				// with Browse, is added as a specific item and selected so it stays visible; an
				// empty or null default adds nothing.
				if (-1 == this.cmbTemplate.SelectedIndex &&
					null != transAccPreferences.DefaultTemplate && transAccPreferences.DefaultTemplate != "")
				{
					SharedUIManagers.TemplateDropDownItem item = new SharedUIManagers.TemplateDropDownItem(transAccPreferences.DefaultTemplate, true);
					this.cmbTemplate.Items.Add(item);
					this.cmbTemplate.SelectedItem = item;
				}

				this.findWidthForDropDown(this.cmbTemplate);
			}
			formDownloadingTemplates.Dispose();
		}

		/// <summary>
		/// Inspects all comboBox items and seeks for the maximum pixel length. Then sets
		/// the dropdown list width to maximum+20 to ensure items won't be cut off
		/// </summary>
		private void findWidthForDropDown(System.Windows.Forms.ComboBox comboBox)
		{            
			// Widest item text in the combo's own font, plus 20 pixels; with no items the width
			// becomes 20.
			float max = 0; 
			using (Graphics g = comboBox.CreateGraphics()) 
			{ 
				foreach (var item in comboBox.Items) 
				{ 
					// Measures the text the combo shows for the item, which comes from the item's
					// ToString.
					float width = g.MeasureString(item.ToString(), comboBox.Font).Width; 
					if (width > max) 
						max = width;                     
				} 
			}                         
			// The cast truncates: widths 150.4 and 212.7 give max 212.7 and a drop-down width of
			// 232.
			comboBox.DropDownWidth = (int)max + 20; 
		}

		/// <summary>
		/// Retrieves the currently selected account name
		/// </summary>
		/// <returns></returns>
		private string GetSelectedAccountName()
		{
			// Requires a selection; with none, SelectedItem is null and this call throws.
			return this.listBoxAccounts.SelectedItem.ToString();
		}

		/// <summary>
		/// Loads the preferences for the Trans Account currently selected
		/// </summary>
		private void LoadSelectedTransAccount()
		{
			// Clearing first keeps values of the previously selected account from showing when the
			// new one has no physician, worktype or template.
			ClearFields();

			string selectedAccountName = GetSelectedAccountName();
			this.labelTitle.Text = "Settings for Transcription Account '" + selectedAccountName + "'";
			TransAccountPreferences transAccPreferences = (TransAccountPreferences)_transAccountPreferencesCache[this.listBoxAccounts.SelectedItem.ToString()];

			// While set, the radio handlers only update the Modify buttons and leave the cache
			// alone.
			AccountLoading = true;
			// The two radios share a group box, so checking one unchecks the other; both are set
			// so the state is exact either way.
			this.radioBttnPhysicianUseServer.Checked = transAccPreferences.UseRemoteDictatingList;
			this.radioBttnPhysicianUseLocal.Checked = !transAccPreferences.UseRemoteDictatingList;
			if (null != transAccPreferences.DefaultDictatingPhysician)
			{
				Physician p = transAccPreferences.DefaultDictatingPhysician;
				// The physician is shown only if first name, last name and id are all present;
				// otherwise the box stays empty though the cache still holds the object.
				if (null != p.firstName &&
					null != p.lastName &&
					null != p.id)
				{
					this.txtDefaultPhysician.Text = new SuperPhysician(p).ToString();
				}
			}

			this.radioBttnWorktypeUseServer.Checked = transAccPreferences.UseRemoteWorktypeList;
			this.radioBttnWorktypeUseLocal.Checked = !transAccPreferences.UseRemoteWorktypeList;
			AccountLoading = false;

			if (null != transAccPreferences.DefaultReportWorktype)
			{
				ReportWorktype rw = transAccPreferences.DefaultReportWorktype;
				if (null != rw.name)
				{
					this.txtDefaultWorktype.Text = new SuperReportWorktype(rw).ToString();
				}
			}

			// Opens the modal template download dialog each time an account is loaded.
			BeginLoadTemplates(GetTransAccount(selectedAccountName));
			// Set after AccountLoading is cleared, so the checkbox handlers run and store these
			// same values into the cache.
			this.checkSubmitIncomplete.Checked = transAccPreferences.AlwaysSubmitAsIncomplete;
			this.checkAllowQASubmissionsOnly.Checked = transAccPreferences.AllowsQASubmissionsOnly;
		}

		private void listBoxAccounts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadSelectedTransAccount();
		}

		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void radioBttnPhysicianUseLocal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Modify is enabled only for the personal list, since it edits that list.
			this.bttnDictPhysiciansPersonalList.Enabled = this.radioBttnPhysicianUseLocal.Checked;
			if (radioBttnPhysicianUseLocal.Checked && !AccountLoading)
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).UseRemoteDictatingList = false;
		}

		private void radioBttnPhysicianUseServer_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both handlers read the Local radio, so the button state is right whichever radio
			// raised the event.
			this.bttnDictPhysiciansPersonalList.Enabled = this.radioBttnPhysicianUseLocal.Checked;
			if (radioBttnPhysicianUseServer.Checked && !AccountLoading)
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).UseRemoteDictatingList = true;
		}

		private void radioBttnWorktypeUseServer_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bttnManageReportWorktypesList.Enabled = this.radioBttnWorktypeUseLocal.Checked;
			if (radioBttnWorktypeUseServer.Checked && !AccountLoading)
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).UseRemoteWorktypeList = true;
		}

		private void radioBttnWorktypeUseLocal_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bttnManageReportWorktypesList.Enabled = this.radioBttnWorktypeUseLocal.Checked;
			if (radioBttnWorktypeUseLocal.Checked && !AccountLoading)
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).UseRemoteWorktypeList = false;
		}

		private void bttnClearDefaultPhysician_Click(object sender, System.EventArgs e)
		{
			// Null in the cache is later written to the account as having no default physician.
			this.txtDefaultPhysician.Text = "";
			((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).DefaultDictatingPhysician = null;
		}

		private void bttnClearDefaultWorktype_Click(object sender, System.EventArgs e)
		{
			this.txtDefaultWorktype.Text = "";
			((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).DefaultReportWorktype = null;
		}

		private void bttnChangeDefaultPhysician_Click(object sender, System.EventArgs e)
		{
			ShowLookupDictating();
		}

		private void ShowLookupDictating()
		{
			// Launch dictating lookup function
			FormSelectDictating dialog = new FormSelectDictating();
			// Restricts the physician lookup to the selected account.
			ArrayList transAccounts = new ArrayList();
			transAccounts.Add(GetSelectedAccountName());
			dialog.TransAccounts = transAccounts;
			// On any result but OK both the text box and the cache keep their values.
			if (DialogResult.OK == dialog.ShowDialog())
			{
				this.txtDefaultPhysician.Text = dialog.SelectedPhysician.ToString();
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).DefaultDictatingPhysician = dialog.SelectedPhysician.Physician;
			}
			dialog.Dispose();
		}

		private void bttnChangeDefaultWorktype_Click(object sender, System.EventArgs e)
		{
			ShowLookupWorktype();
		}

		private void ShowLookupWorktype()
		{
			// Launch report worktype lookup function
			SharedUIManagers.FormSelectWorktype dialog = new SharedUIManagers.FormSelectWorktype();
		    dialog.TransAccount = GetSelectedAccountName();
			if (DialogResult.OK == dialog.ShowDialog())
			{
				this.txtDefaultWorktype.Text = dialog.SelectedReportWorktype.ToString();
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).DefaultReportWorktype = dialog.SelectedReportWorktype.ReportWorktype;
			}
			dialog.Dispose();
		}

		private void bttnBrowseTemplate_Click(object sender, System.EventArgs e)
		{
			ShowBrowseTemplate();
		}

		private void ShowBrowseTemplate()
		{
			this.openFileDialogTemplate.CheckFileExists = true;
			this.openFileDialogTemplate.Multiselect = false;

			this.openFileDialogTemplate.InitialDirectory = this.GetTransAccount(GetSelectedAccountName()).Templates.TemplateDirectory;
			// The dialog result is not checked here; a chosen file is handled in the FileOk
			// handler.
			this.openFileDialogTemplate.ShowDialog();
		}

		private void openFileDialogTemplate_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Selecting the new item already stores its path through
			// cmbTemplate_SelectedIndexChanged; the next line stores the dialog's file name as the
			// default too.
			AddPathToTemplates(this.openFileDialogTemplate.FileName);
			((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).DefaultTemplate = this.openFileDialogTemplate.FileName;
		}

		/// <summary>
		/// Adds the given path to the templates combo box
		/// </summary>
		/// <param name="path">Path of the file</param>
		private void AddPathToTemplates(string path)
		{
			// Same specific test as in BeginLoadTemplates: false only when the file sits directly
			// in the account's template directory.
			bool isSpecific = path != Path.Combine(GetTransAccount(GetSelectedAccountName()).Templates.TemplateDirectory, Path.GetFileName(path));
			SharedUIManagers.TemplateDropDownItem item = new SharedUIManagers.TemplateDropDownItem(path, isSpecific);
			this.cmbTemplate.Items.Add(item);
			this.cmbTemplate.SelectedItem = item;
			this.findWidthForDropDown(this.cmbTemplate);
		}

		private void bttnReloadTemplates_Click(object sender, System.EventArgs e)
		{
			SuperTransAccount sta = GetTransAccount(GetSelectedAccountName());
			sta.Templates.ResetRemoteList();
			BeginLoadTemplates(sta);
		}

		private void listBoxAccounts_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Accounts are fetched again and matched by cached name, then every field of every cached
		/// entry is copied over, changed or not, before the manager saves all accounts.
		/// </summary>
		private void CommitTransAccountPreferences()
		{
			KeyedList transAccounts = GetTransAccounts();
			foreach (string accountName in _transAccountPreferencesCache.Keys)
			{
				SuperTransAccount sta = (SuperTransAccount)transAccounts[accountName];
				TransAccountPreferences pref = (TransAccountPreferences)_transAccountPreferencesCache[accountName];
				sta.DictatingPhysicians.UseRemoteList = pref.UseRemoteDictatingList;
				sta.DictatingPhysicians.DefaultDictatingPhysician = pref.DefaultDictatingPhysician;
				sta.ReportWorktypes.UseRemoteList = pref.UseRemoteWorktypeList;
				sta.ReportWorktypes.DefaultWorktype = pref.DefaultReportWorktype;
				sta.Templates.DefaultTemplateFilename = pref.DefaultTemplate;
				sta.AlwaysSubmitAsIncomplete = pref.AlwaysSubmitAsIncomplete;
				sta.AllowsQASubmissionsOnly = pref.AllowsQASubmissionsOnly;
			}
			// Writes into the manager's persistence directory, so changes last across runs.
			Managers.TransAccountManager.SaveToPersistence(Managers.TransAccountManager.PersistenceDirectory);
		}

		/// <summary>
		/// Commit runs before the result is set, so the form only closes with OK after the save.
		/// </summary>
		private void bttnOK_Click(object sender, System.EventArgs e)
		{
			CommitTransAccountPreferences();
			DialogResult = DialogResult.OK;
			 this.Close();
		}

		private void cmbTemplate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clearing the items resets the selection to -1; skipping that case keeps a template
			// reload from erasing the cached default.
			if (this.cmbTemplate.SelectedIndex > -1)
			{
				string fullpath = ((SharedUIManagers.TemplateDropDownItem)this.cmbTemplate.SelectedItem).TemplateFullPath;
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).DefaultTemplate = fullpath;
			}
		}

		private void bttnClearTemplate_Click(object sender, System.EventArgs e)
		{
			// The -1 selection is ignored by the change handler, so the empty default is stored
			// here; BeginLoadTemplates treats an empty default like none.
			this.cmbTemplate.SelectedIndex = -1;
			((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).DefaultTemplate = "";
		}

		private void checkSubmitIncomplete_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skipped while an account loads; after that each tick or untick is stored at once.
			if (! AccountLoading)
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).AlwaysSubmitAsIncomplete = this.checkSubmitIncomplete.Checked;	
		}

		private void checkAllowQASubmissionsOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			if (! AccountLoading)
				((TransAccountPreferences)_transAccountPreferencesCache[GetSelectedAccountName()]).AllowsQASubmissionsOnly = this.checkAllowQASubmissionsOnly.Checked;	
		}
	}
}
