/*
 * A Windows Forms user control that shows a pool of voice items in an inherited grid. It has a
 * toolbar for filtering by account and physician, a sort menu and a bottom panel of totals. On
 * Load the two combo boxes are filled from _voiceView, and the filter and sort actions pass the
 * user's choices to Managers.VoiceManager. SortPool and RefreshGrid rebuild the grid from
 * _voiceView and restore the selection by voice id. The totals panel's visibility follows a static
 * preference whose change event is hooked in PopulateStatistics and released in Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.Editors;

using Xceed.Grid;

using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode2;

using IxneLia.SharedCodeUI.Preferences.SharedPreferences;

using Image = System.Drawing.Image;

namespace IxneLia.SharedCodeUI.Voices
{
	using Preferences = IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences;

	/// <summary>
	/// Summary description for UsrCtrlVoicePool.
	/// </summary>
	public class UsrCtrlVoicePool : UsrCtrlVoiceGrid
	{
		#region Private Member Variables

		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblTotalMins;
		private System.Windows.Forms.Label label11;

		private System.Windows.Forms.Label label17;
		private Xceed.Editors.WinButton winBttnClose;

		private System.Windows.Forms.Panel panelTop;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboBoxToolAccounts;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboBoxToolPhysicians;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool labelToolSpacer;
		
		private Xceed.SmartUI.Controls.ToolBar.LabelTool labelTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool tool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolClearFilters;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFilterPool;
		private Xceed.SmartUI.Controls.ToolBar.Tool tool2;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool labelTool2;
		private Xceed.SmartUI.Controls.ToolBar.Tool tool3;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool labelTool3;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool labelTool4;
		private Xceed.SmartUI.Controls.ToolBar.MenuTool menuToolSort;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortDate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortPriority;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortRule;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortPatient;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortDictating;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortWorktype;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortAccount;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortThreshold;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortDuration;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSortNone;

		/// <summary>
		/// Holds the voice ids of the rows selected when SortPool starts. It is replaced on every
		/// sort and read only inside SortPool.
		/// </summary>
		private ArrayList					voiceIds;
		/// <summary>
		/// One direction is shared by every sort field and is flipped before each sort. From the
		/// initial Ascending, a sort by date runs Descending, and a following sort by account runs
		/// Ascending.
		/// </summary>
		private SortCriteria.SortDirections currentSortDirection = SortCriteria.SortDirections.Ascending;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor

		/// <summary>
		/// The base constructor runs first, and InitializeComponent then configures the inherited
		/// grid and columnManagerRow1, so both must already exist at that point.
		/// </summary>
		public UsrCtrlVoicePool() : base() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Other Methods

		// Property sets the total voices in the list
		public int TotalVoices
		{
			// Write-only: the count lives only as the label text, so it cannot be read back from
			// here.
			set {this.lblTotal.Text = value.ToString();}
		}

		// Property sets the total minutes in the list
		public double TotalMins
		{
			// The double is shown unformatted, so a value such as 12.333333 appears with all its
			// digits.
			set {this.lblTotalMins.Text = value.ToString();}
		}

		/// <summary>
		/// Recomputes the two totals for the current view and applies the panel preference. Refresh
		/// calls it each time, so it must be safe to repeat.
		/// </summary>
		public void PopulateStatistics()
		{
			// The totals are reset first so that a null or empty view shows 0 and 0 rather than
			// stale values.
			TotalVoices = 0;
			TotalMins = 0.0;

			if ( this._voiceView != null && this._voiceView.Count > 0 )
			{
				// Only the first statistics entry supplies the minutes, while the count comes from
				// the view itself. An empty statistics result leaves both totals at zero.
				ArrayList statsCollection = Managers.VoiceManager.CalculateStatistics(_voiceView, VoiceStatisticsBuilder.GroupBy.None);
				if ( statsCollection.Count > 0 )
				{
					VoiceStatistics statistics = (VoiceStatistics)statsCollection[0];
					TotalVoices = this._voiceView.Count;
					TotalMins = statistics.TotalMinutes;
				}
			}
			// Panel visibility follows the shared preference each time statistics are populated,
			// not only when it changes.
			panelBottom.Visible = Preferences.ShowStatisticsForTranscription;

			// The handler is removed before it is added so repeated calls leave exactly one
			// subscription. Without the removal, every Refresh would attach one more handler.
			Preferences.ShowStatisticsForTranscriptionChanged -= new Preferences.ShowStatisticsForTranscriptionChangedEventHandler( Preferences_ShowStatisticsForTranscriptionChanged );
			Preferences.ShowStatisticsForTranscriptionChanged += new Preferences.ShowStatisticsForTranscriptionChangedEventHandler( Preferences_ShowStatisticsForTranscriptionChanged );
		}

		#endregion

		#region EventHandlers

		// Close Bttn was clicked
		private void winBttnClose_Click(object sender, System.EventArgs e)
		{
			// Only the preference is changed here; the panel is hidden by the
			// ShowStatisticsForTranscriptionChanged handler.
			Preferences.ShowStatisticsForTranscription = false;
		}

		// Show or hide the statistics panel
		private void Preferences_ShowStatisticsForTranscriptionChanged(object sender, EventArgs e)
		{
			// Runs for every change of the shared preference, whether it was made by the close
			// button here or elsewhere.
			panelBottom.Visible = Preferences.ShowStatisticsForTranscription;
		}

		// Populate the accounts
		public void PopulateAccounts()
		{
			// Default
			ComboBoxItem item = new ComboBoxItem();
			item.Text = "All Accounts";
			// A null Tag marks the "All" entry; toolFilterPool_Click relies on it to send an empty
			// filter.
			item.Tag = null;
			// The default entry is added before the accounts, so after the first load it is the
			// first item in the list.
			comboBoxToolAccounts.Items.Add(item);

			// Entries are appended to the existing items and the list is not cleared first. It is
			// filled from the view's current accounts when the control loads.
			foreach(SuperTransAccount superTransAccount in this._voiceView.GetAccounts())
			{
				item = new ComboBoxItem();
				// The list text comes from the entity's ToString, while the entity itself is kept
				// in Tag for the filter.
				item.Text = superTransAccount.ToString();
				item.Tag = superTransAccount;
				comboBoxToolAccounts.Items.Add(item);
			}
		}

		// populate users
		public void PopulatePhysicians()
		{
			// Default
			ComboBoxItem item = new ComboBoxItem();
			item.Text = "All Physicians";
			item.Tag = null;
			// A null Tag here plays the same "no filter" role as in the accounts list.
			comboBoxToolPhysicians.Items.Add(item);

			// Like the accounts list, this appends to the existing items and reflects the
			// physicians in the view at load time.
			foreach(SuperPhysician superPhysician in this._voiceView.GetDictatingPhysicians())
			{
				item = new ComboBoxItem();
				item.Text = superPhysician.ToString();
				item.Tag = superPhysician;
				comboBoxToolPhysicians.Items.Add(item);
			}
		}

		// Populate data in the drop down menus
		private void UsrCtrlVoicePool_Load(object sender, System.EventArgs e)
		{
			// Both calls read _voiceView, so it must be assigned before Load fires or GetAccounts
			// throws on null.
			PopulateAccounts();
			PopulatePhysicians();
		}

		// Filter Data based on whats selected
		private void toolFilterPool_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Each combo box with no selection, as after Clear, leaves its value null and so sends
			// an empty filter.
			SuperTransAccount account = null;
			if ( comboBoxToolAccounts.SelectedItem != null )
			{
				// The "All Accounts" and "All Physicians" entries carry a null Tag, so choosing
				// them leaves account or physician null and the filter value empty.
				account = (SuperTransAccount) comboBoxToolAccounts.SelectedItem.Tag;
			}
			SuperPhysician physician = null;
			if ( comboBoxToolPhysicians.SelectedItem != null )
			{
				// Casting the null Tag of the "All" entry gives null without an error.
				physician = (SuperPhysician) comboBoxToolPhysicians.SelectedItem.Tag;
			}
				
			// Empty strings mean no filter on that field, the same values Clear passes to
			// FilterPool.
			String accountName = "";
			String physicianId = "";
			if (account != null)
			{
				// Accounts are filtered by name, while physicians are filtered by id.
				accountName = account.TransAccount.name;
			}
			if (physician != null)
			{
				physicianId = physician.Physician.id;
			}
			// This only hands the values to the manager and does not repopulate the grid itself.
			FilterPool(accountName, physicianId);
		}

		private void FilterPool(string account, string physicianId)
		{
			// Both arguments are passed through unchanged, empty strings included.
			Managers.VoiceManager.FilterPool(account, physicianId);
		}

		//clear filters
		private void toolClearFilters_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Empty values remove both filters before the combo selections are reset.
			FilterPool("", "");
			// Clear the user selections
			this.comboBoxToolAccounts.SelectedItem = null;
			// With both selections cleared, a later Filter click sends two empty values until the
			// user chooses again.
			this.comboBoxToolPhysicians.SelectedItem = null;
		}

		public override void Refresh()
		{
			// The base refresh runs first, and the totals are then read from the same view.
			base.Refresh ();
			// Statistics are recomputed after the base refresh so the totals match the refreshed
			// view.
			PopulateStatistics();
		}
		
		/// <summary>
		/// Rebuilds every row from _voiceView and keeps the user's selection by matching voice ids
		/// against the new rows.
		/// </summary>
		protected override void RefreshGrid()
		{
			// Suppress the event
			try
			{
				// The flag stays set while the grid is cleared and selection is restored, so those
				// changes are not handled as user selections. The finally block resets it even if
				// repopulating throws.
				_ignoreSelectedRowsChangedEvent = true;
				Log.logEvent("Refreshing Grid... " + this.ToString());

				// Retain what's selected ... we always want what's selected to be selected
				ArrayList voiceIdsSelected = new ArrayList();
				// The ids are gathered before ClearGrid, because the selected rows no longer exist
				// afterwards.
				foreach(SuperVoice sVoice in GetSelectedSuperVoices())
				{
					voiceIdsSelected.Add(sVoice.Voice.voiceId);
				}

				// Populate the Grid
				grid.SuspendLayout();
				// Layout is suspended while rows are removed and re-added, which avoids a relayout
				// for each row.
				this.ClearGrid();
				PopulateGrid(_voiceView);
				grid.ResumeLayout();
				grid.Refresh();

				// An empty id list, when nothing was selected, leaves the rebuilt grid with no
				// selection.
				SelectVoices(voiceIdsSelected);

				Log.logEvent("Done Refreshing Grid. " + this.ToString());
			}
			finally
			{
				// Restore suppress event setting
				_ignoreSelectedRowsChangedEvent = false;
			}
		}

		/// <summary>
		/// Captures the selected ids, flips the shared direction, asks the manager to reorder the
		/// pool and then repopulates the grid. Calling it twice with the same field reverses the
		/// order, for example Descending then Ascending.
		/// </summary>
		private void SortPool(SortCriteria.SortFields sortCriteria)
		{
			// Persist the currently selected voices
			this.voiceIds = new ArrayList();
			// The ids must be read before PopulateGrid rebuilds the rows, because the old DataRow
			// objects are not kept. The cast assumes the "Object" cell of every row holds a
			// SuperVoice.
			foreach(DataRow gridRow in this.grid.SelectedRows)
			{
				SuperVoice superVoice = (SuperVoice) ((CellRow)gridRow).Cells["Object"].Value;

				this.voiceIds.Add(superVoice.Voice.voiceId);
			}

			// Toggle direction if required
			if ( this.currentSortDirection == SortCriteria.SortDirections.Ascending ) 
			{
				this.currentSortDirection = SortCriteria.SortDirections.Descending;
			} 
			else 
			{
				// Any direction other than Ascending or Descending is left unchanged.
				if(this.currentSortDirection == SortCriteria.SortDirections.Descending) 
				{
					this.currentSortDirection = SortCriteria.SortDirections.Ascending;
				}
			}

			# region Code Used when Rows are to be selected based on SelectedRows Collection

			// Re-sort and Populate Grid
			Managers.VoiceManager.SortPool(sortCriteria, this.currentSortDirection);
			// The grid is filled from _voiceView after Managers.VoiceManager.SortPool, so the new order
			// must already be in the view.
			PopulateGrid(_voiceView);

			// Re-select the rows that were selected
			DataRow selectedRow = null;
			// Only the last id's row is kept for scrolling. If SelectRow returns null for that
			// last id, nothing is brought into view, even when earlier rows were selected.
			foreach(String voiceId in this.voiceIds) 
			{
				// Each id is looked up in the rebuilt grid. Ids missing from the new view, for
				// example after a filter, give null.
				selectedRow = SelectRow(voiceId);
			}

			if(selectedRow != null) 
			{
				// Only one row is scrolled to, even when several rows are reselected.
				selectedRow.BringIntoView();
			}

			#endregion
			
		}

		private void menuItemSortDate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The "By Date Received" item sorts on ReceivedDate.
			this.SortPool(SortCriteria.SortFields.ReceivedDate);
		}

		private void menuItemSortPriority_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The "By Priority" item sorts on TransType. InitializeComponent sets this menu item
			// to Visible = false.
			this.SortPool(SortCriteria.SortFields.TransType);
		}

		private void menuItemSortRule_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The "By Rule" item is also hidden at design time.
			this.SortPool(SortCriteria.SortFields.Rule);
		}

		private void menuItemSortPatient_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Patients are ordered by their MRN field.
			this.SortPool(SortCriteria.SortFields.pMRN);
		}

		private void menuItemSortDictating_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.SortPool(SortCriteria.SortFields.dPhysician);
		}

		private void menuItemSortWorktype_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.SortPool(SortCriteria.SortFields.Worktype);
		}

		private void menuItemSortAccount_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.SortPool(SortCriteria.SortFields.TransAccount);
		}

		private void menuItemSortThreshold_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.SortPool(SortCriteria.SortFields.Threshold);
		}

		private void menuItemSortDuration_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.SortPool(SortCriteria.SortFields.VoiceDuration);
		}

		private void menuItemSortNone_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// "No Sort" still toggles the shared direction and rebuilds the grid like the other
			// items.
			this.SortPool(SortCriteria.SortFields.None);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The preference event is static, so its handler would keep this control reachable
				// after disposal if it were not removed here.
				Preferences.ShowStatisticsForTranscriptionChanged -= new Preferences.ShowStatisticsForTranscriptionChangedEventHandler( Preferences_ShowStatisticsForTranscriptionChanged );
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed on both the disposing and finalizer paths.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
				this.components = new System.ComponentModel.Container();
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UsrCtrlVoicePool));
				this.panelBottom = new System.Windows.Forms.Panel();
				this.winBttnClose = new Xceed.Editors.WinButton();
				this.lblTotalMins = new System.Windows.Forms.Label();
				this.label11 = new System.Windows.Forms.Label();
				this.lblTotal = new System.Windows.Forms.Label();
				this.label5 = new System.Windows.Forms.Label();
				this.label17 = new System.Windows.Forms.Label();
				this.panelTop = new System.Windows.Forms.Panel();
				this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
				this.labelTool2 = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Filter Pool:");
				this.labelTool1 = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
				this.comboBoxToolAccounts = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool("Accounts");
				this.comboBoxToolPhysicians = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool("Physicians");
				this.labelTool3 = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
				this.toolFilterPool = new Xceed.SmartUI.Controls.ToolBar.Tool();
				this.toolClearFilters = new Xceed.SmartUI.Controls.ToolBar.Tool("Clear");
				this.labelTool4 = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
				this.menuToolSort = new Xceed.SmartUI.Controls.ToolBar.MenuTool("Sort");
				this.menuItemSortDate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Date Received");
				this.menuItemSortPriority = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Priority");
				this.menuItemSortRule = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Rule");
				this.menuItemSortPatient = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Patient MRN");
				this.menuItemSortDictating = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Dictating Physician");
				this.menuItemSortWorktype = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Worktype");
				this.menuItemSortAccount = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Trans Account");
				this.menuItemSortThreshold = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Threshold");
				this.menuItemSortDuration = new Xceed.SmartUI.Controls.MenuBar.MenuItem("By Duration");
				this.menuItemSortNone = new Xceed.SmartUI.Controls.MenuBar.MenuItem("No Sort");
				this.labelToolSpacer = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
				this.tool1 = new Xceed.SmartUI.Controls.ToolBar.Tool("tool1");
				this.tool2 = new Xceed.SmartUI.Controls.ToolBar.Tool("Filter");
				this.tool3 = new Xceed.SmartUI.Controls.ToolBar.Tool("tool3");
				((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
				this.panelBottom.SuspendLayout();
				this.panelTop.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
				this.SuspendLayout();
				// 
				// grid
				// 
				this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
				this.grid.Location = new System.Drawing.Point(0, 32);
				this.grid.Name = "grid";
				this.grid.RowSelectorPane.Visible = false;
				this.grid.Size = new System.Drawing.Size(986, 445);
				// 
				// panelBottom
				// 
				this.panelBottom.BackColor = System.Drawing.SystemColors.Info;
				this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.winBttnClose,
																						  this.lblTotalMins,
																						  this.label11,
																						  this.lblTotal,
																						  this.label5});
				this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.panelBottom.Location = new System.Drawing.Point(0, 477);
				this.panelBottom.Name = "panelBottom";
				this.panelBottom.Size = new System.Drawing.Size(986, 21);
				this.panelBottom.TabIndex = 1;
				// 
				// winBttnClose
				// 
				this.winBttnClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
				this.winBttnClose.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Standard, Xceed.Editors.ButtonImageType.SmallClose);
				this.winBttnClose.Location = new System.Drawing.Point(968, 2);
				this.winBttnClose.Name = "winBttnClose";
				this.winBttnClose.Size = new System.Drawing.Size(16, 16);
				this.winBttnClose.TabIndex = 8;
				this.winBttnClose.Click += new System.EventHandler(this.winBttnClose_Click);
				// 
				// lblTotalMins
				// 
				this.lblTotalMins.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.lblTotalMins.Location = new System.Drawing.Point(240, 0);
				this.lblTotalMins.Name = "lblTotalMins";
				this.lblTotalMins.Size = new System.Drawing.Size(68, 20);
				this.lblTotalMins.TabIndex = 7;
				this.lblTotalMins.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// label11
				// 
				this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.label11.Location = new System.Drawing.Point(168, 0);
				this.label11.Name = "label11";
				this.label11.Size = new System.Drawing.Size(72, 20);
				this.label11.TabIndex = 6;
				this.label11.Text = "Total Mins:";
				this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				// 
				// lblTotal
				// 
				this.lblTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.lblTotal.Location = new System.Drawing.Point(80, 0);
				this.lblTotal.Name = "lblTotal";
				this.lblTotal.Size = new System.Drawing.Size(68, 20);
				this.lblTotal.TabIndex = 5;
				this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// label5
				// 
				this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.label5.Location = new System.Drawing.Point(8, 0);
				this.label5.Name = "label5";
				this.label5.Size = new System.Drawing.Size(72, 20);
				this.label5.TabIndex = 4;
				this.label5.Text = "Total:";
				this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				// 
				// label17
				// 
				this.label17.Location = new System.Drawing.Point(0, 0);
				this.label17.Name = "label17";
				this.label17.TabIndex = 0;
				// 
				// panelTop
				// 
				this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.smartToolBar1});
				this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
				this.panelTop.Location = new System.Drawing.Point(0, 0);
				this.panelTop.Name = "panelTop";
				this.panelTop.Size = new System.Drawing.Size(986, 32);
				this.panelTop.TabIndex = 1;
				// 
				// smartToolBar1
				// 
				this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.labelTool2,
																					this.labelTool1,
																					this.comboBoxToolAccounts,
																					this.comboBoxToolPhysicians,
																					this.labelTool3,
																					this.toolFilterPool,
																					this.toolClearFilters,
																					this.labelTool4,
																					this.menuToolSort});
				this.smartToolBar1.Location = new System.Drawing.Point(0, 0);
				this.smartToolBar1.Name = "smartToolBar1";
				this.smartToolBar1.Size = new System.Drawing.Size(986, 26);
				this.smartToolBar1.TabIndex = 0;
				this.smartToolBar1.Text = "smartToolBar1";
				// 
				// labelTool2
				// 
				this.labelTool2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.labelTool2.Text = "Filter Pool:";
				// 
				// labelTool1
				// 
				this.labelTool1.Width = 0;
				// 
				// comboBoxToolAccounts
				// 
				this.comboBoxToolAccounts.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.comboBoxToolAccounts.Text = "Accounts";
				// 
				// comboBoxToolPhysicians
				// 
				this.comboBoxToolPhysicians.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.comboBoxToolPhysicians.Text = "Physicians";
				// 
				// labelTool3
				// 
				this.labelTool3.Width = 5;
				// 
				// toolFilterPool
				// 
				this.toolFilterPool.Image = ((System.Drawing.Image)(resources.GetObject("toolFilterPool.Image")));
				this.toolFilterPool.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolFilterPool_Click);
				// 
				// toolClearFilters
				// 
				this.toolClearFilters.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.toolClearFilters.Image = ((System.Drawing.Image)(resources.GetObject("toolClearFilters.Image")));
				this.toolClearFilters.Text = "Clear";
				this.toolClearFilters.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolClearFilters_Click);
				// 
				// labelTool4
				// 
				this.labelTool4.Width = 10;
				// 
				// menuToolSort
				// 
				this.menuToolSort.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuToolSort.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				   this.menuItemSortDate,
																				   this.menuItemSortPriority,
																				   this.menuItemSortRule,
																				   this.menuItemSortPatient,
																				   this.menuItemSortDictating,
																				   this.menuItemSortWorktype,
																				   this.menuItemSortAccount,
																				   this.menuItemSortThreshold,
																				   this.menuItemSortDuration,
																				   this.menuItemSortNone});
				this.menuToolSort.Text = "Sort";
				// 
				// menuItemSortDate
				// 
				this.menuItemSortDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortDate.Text = "By Date Received";
				this.menuItemSortDate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortDate_Click);
				// 
				// menuItemSortPriority
				// 
				this.menuItemSortPriority.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortPriority.Text = "By Priority";
				this.menuItemSortPriority.Visible = false;
				this.menuItemSortPriority.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortPriority_Click);
				// 
				// menuItemSortRule
				// 
				this.menuItemSortRule.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortRule.Text = "By Rule";
				this.menuItemSortRule.Visible = false;
				this.menuItemSortRule.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortRule_Click);
				// 
				// menuItemSortPatient
				// 
				this.menuItemSortPatient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortPatient.Text = "By Patient MRN";
				this.menuItemSortPatient.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortPatient_Click);
				// 
				// menuItemSortDictating
				// 
				this.menuItemSortDictating.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortDictating.Text = "By Dictating Physician";
				this.menuItemSortDictating.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortDictating_Click);
				// 
				// menuItemSortWorktype
				// 
				this.menuItemSortWorktype.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortWorktype.Text = "By Worktype";
				this.menuItemSortWorktype.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortWorktype_Click);
				// 
				// menuItemSortAccount
				// 
				this.menuItemSortAccount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortAccount.Text = "By Trans Account";
				this.menuItemSortAccount.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortAccount_Click);
				// 
				// menuItemSortThreshold
				// 
				this.menuItemSortThreshold.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortThreshold.Text = "By Threshold";
				this.menuItemSortThreshold.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortThreshold_Click);
				// 
				// menuItemSortDuration
				// 
				this.menuItemSortDuration.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortDuration.Text = "By Duration";
				this.menuItemSortDuration.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortDuration_Click);
				// 
				// menuItemSortNone
				// 
				this.menuItemSortNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.menuItemSortNone.Text = "No Sort";
				this.menuItemSortNone.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemSortNone_Click);
				// 
				// labelToolSpacer
				// 
				this.labelToolSpacer.Width = 15;
				// 
				// tool1
				// 
				this.tool1.Text = "tool1";
				// 
				// tool2
				// 
				this.tool2.Text = "Filter";
				// 
				// tool3
				// 
				this.tool3.Text = "tool3";
				// 
				// UsrCtrlVoicePool
				// 
				this.Controls.AddRange(new System.Windows.Forms.Control[] {
																			  this.panelTop,
																			  this.panelBottom});
				this.Name = "UsrCtrlVoicePool";
				this.Size = new System.Drawing.Size(986, 498);
				this.Load += new System.EventHandler(this.UsrCtrlVoicePool_Load);
				this.Controls.SetChildIndex(this.panelBottom, 0);
				this.Controls.SetChildIndex(this.panelTop, 0);
				this.Controls.SetChildIndex(this.grid, 0);
				((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
				this.panelBottom.ResumeLayout(false);
				this.panelTop.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
				this.ResumeLayout(false);
		}
		#endregion
	}
}
