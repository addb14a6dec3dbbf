/*
 * Shows announcements in a read-only grid above a viewer control, split by a splitter. The caller
 * must set AnnouceManager before the form loads, or Load throws. Load adds one grid row per
 * non-null announcement and keeps the Announcement object itself in a hidden column. Selecting a
 * row reads that object back and passes its text to the viewer. On closing, the viewer is told to
 * delete its last temporary file.
 */
namespace IxneLia.SharedCodeUI.Announcements
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Xceed.UI;
	using Xceed.Grid;

	using IxneLia.SharedCodeCS.Entity.Announcements;

	/// <summary>
	/// Dialog listing the announcements and showing the selected one.
	/// </summary>
	public class FormAnnouncements : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Button bttnClose;
		private System.Windows.Forms.Panel panelAnnoucementsContainer;

		private System.Windows.Forms.Panel pannelAnnouncementViewer;

		protected Xceed.Grid.GridControl grid;

		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.GroupByRow groupByRowTop;
		protected Xceed.Grid.ColumnManagerRow columnManagerRow1;



		private Xceed.Editors.WinPanel winPanelGrid;
		private System.Windows.Forms.Splitter splitter1;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only through the write-only AnnouceManager property and read only during Load.
		/// </summary>
		private AnnouncementManager _announceManager = null;
		private UsrCtrlAnnoucementViewer annoucementViewer;


		public FormAnnouncements()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it configures the grid created there. It also
			// adds the "Object", "Date" and "Title" columns that UpdateRow and the selection
			// handler look up by name.
			InitGrid();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormAnnouncements));
			this.bttnClose = new System.Windows.Forms.Button();
			this.panelAnnoucementsContainer = new System.Windows.Forms.Panel();
			this.annoucementViewer = new IxneLia.SharedCodeUI.Announcements.UsrCtrlAnnoucementViewer();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.winPanelGrid = new Xceed.Editors.WinPanel();
			this.grid = new Xceed.Grid.GridControl();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.groupByRowTop = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.panelAnnoucementsContainer.SuspendLayout();
			this.winPanelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// bttnClose
			// 
			this.bttnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnClose.Location = new System.Drawing.Point(444, 336);
			this.bttnClose.Name = "bttnClose";
			this.bttnClose.TabIndex = 0;
			this.bttnClose.Text = "Close";
			this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
			// 
			// panelAnnoucementsContainer
			// 
			this.panelAnnoucementsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelAnnoucementsContainer.Controls.Add(this.annoucementViewer);
			this.panelAnnoucementsContainer.Controls.Add(this.splitter1);
			this.panelAnnoucementsContainer.Controls.Add(this.winPanelGrid);
			this.panelAnnoucementsContainer.Location = new System.Drawing.Point(8, 8);
			this.panelAnnoucementsContainer.Name = "panelAnnoucementsContainer";
			this.panelAnnoucementsContainer.Size = new System.Drawing.Size(512, 320);
			this.panelAnnoucementsContainer.TabIndex = 1;
			// 
			// annoucementViewer
			// 
			this.annoucementViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.annoucementViewer.Location = new System.Drawing.Point(0, 147);
			this.annoucementViewer.Name = "annoucementViewer";
			this.annoucementViewer.Size = new System.Drawing.Size(512, 173);
			this.annoucementViewer.TabIndex = 23;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 144);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(512, 3);
			this.splitter1.TabIndex = 22;
			this.splitter1.TabStop = false;
			// 
			// winPanelGrid
			// 
			this.winPanelGrid.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Filled3DSOfficeFlat;
            this.winPanelGrid.Controls.Add(this.grid);
			this.winPanelGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.winPanelGrid.Name = "winPanelGrid";
			this.winPanelGrid.Size = new System.Drawing.Size(512, 144);
			this.winPanelGrid.TabIndex = 21;
			// 
			// grid
			// 
			this.grid.DataRowTemplate = this.dataRowTemplate1;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.FixedHeaderRows.Add(this.groupByRowTop);
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.Font = new System.Drawing.Font("Arial", 8.25F);
			this.grid.GridLineColor = System.Drawing.Color.LightGray;
            this.grid.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.grid.Size = new System.Drawing.Size(510, 142);
			this.grid.TabIndex = 2;
			this.groupByRowTop.Visible = false;
			// 
			// FormAnnouncements
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 374);
			this.Controls.Add(this.panelAnnoucementsContainer);
			this.Controls.Add(this.bttnClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAnnouncements";
			this.ShowInTaskbar = false;
			this.Text = "Announcements";
			this.Load += new System.EventHandler(this.FormAnnouncements_Load);
			this.panelAnnoucementsContainer.ResumeLayout(false);
			this.winPanelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public AnnouncementManager AnnouceManager{
			set { _announceManager = value;}
		}

		private void column1_SortDirectionChanged(object sender, System.EventArgs e)
		{
		
		}

		private void grid_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
		{
		
		}

		private void bttnClose_Click(object sender, System.EventArgs e){
			CloseForm();
		}



		private void CloseForm()
		{
			Close();
		}


		private void InitGrid()
		{
			// Freeze the control for initialization 
			this.grid.BeginInit();

			// Set the ReadOnly property if you want to restrict user modification
			// on the control
			this.grid.ReadOnly = true;

			// Guarantees that user cannot abuse the UI.
			this.grid.AllowCellNavigation = false;

			// Customize the appearance of the grid
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.RowSelectorPane.Visible = false;
			this.grid.UIStyle = UIStyle.Office2003;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			


			// Add Columns
			Column column4 = new Column( "Object", typeof( Announcement ) );
			// Hidden column that holds the Announcement instance, so the selection handler gets
			// the whole object back from a row without a separate lookup.
			column4.Visible = false; 
			this.grid.Columns.Add( column4 );	

			Column column0 = new Column( "Date", typeof( System.DateTime ) );
			column0.Title = "Date";
			column0.Width = 150;
			this.grid.Columns.Add( column0 );

			Column column2 = new Column( "Title" );
			column2.Title = "Title";
			column2.Width = 350;
			this.grid.Columns.Add( column2 );

			
			// End initialization
			this.grid.EndInit();



			grid.SelectedRowsChanged += new EventHandler(grid_SelectedRowsChanged);

		}


		private void FormAnnouncements_Load(object sender, System.EventArgs e)
		{
			// Pressing Escape now clicks the Close button.
			CancelButton = bttnClose;

			if(_announceManager == null){
				throw new Exception("Announcement Manager cannot be null.");
			}

			PopulateAnnouncements();
            // Hooked here, after the grid is filled. If Load throws before this line, the
            // temp-file cleanup is never registered.
            Closing += new System.ComponentModel.CancelEventHandler(this.FormAnnouncements_Closing);
			CenterToScreen();
		}

		
		private void PopulateAnnouncements(){
			foreach(Announcement an in _announceManager.Announcements){
				AddAnnouncement(an);
			}
		}


		private void AddAnnouncement( Announcement an )
		{
			if( an != null ){
				// AddNew opens the row for editing, and EndEdit commits it only after the cells
				// are filled.
				DataRow row = this.grid.DataRows.AddNew();
				UpdateRow( row, an );
				row.EndEdit();
			}
		}

		protected void UpdateRow( Xceed.Grid.DataRow row, Announcement an )
		{
			
			row.Cells["Object" ].Value = an;
			row.Cells["Title"].Value = an.title;
		
			// An empty date leaves the Date cell blank. Any other value goes through
			// Convert.ToDateTime, which parses with the current culture and throws on unparseable
			// text. A null string reaches that branch and becomes DateTime.MinValue.
			if(an.lastModifiedDate == ""){
				//do nothing
			}else{
				DateTime lDate = Convert.ToDateTime(an.lastModifiedDate);
				
				row.Cells["Date"].Value = lDate;
			}

		}


		private void grid_SelectedRowsChanged(object sender, EventArgs e)
		{
			
			// Several rows can be selected (MultiExtended), but only the first selected row drives
			// the viewer.
			if(this.grid.SelectedRows.Count > 0)
			{							
				DataRow selRow  = (DataRow)this.grid.SelectedRows[0];
				if(selRow != null)
				{
					
					Announcement selectedAnnouncement = selRow.Cells[ "Object"].Value as Announcement;
					
					// Rows whose hidden cell holds no Announcement leave the viewer's text
					// unchanged.
					if( selectedAnnouncement != null ){
						
						annoucementViewer.AnnoucementText = selectedAnnouncement.text;
						
					}
				}
	
			}
		}
		
		private void FormAnnouncements_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(annoucementViewer != null){
				this.annoucementViewer.deleteLastTempFile();
			}
		}

	}
}
