/*
 * Shows the cancel-order records held in the shared OrdersManager.ListCustomCancelOrderData list
 * in an Xceed grid, lets the user correct physician first name, physician last name and MRN, and
 * writes the corrections back into that list. The constructor builds the controls and the grid
 * columns. Setting IsLoadData to true fills the grid from the list, attaches the edit validators
 * and flags invalid cells. IsFormValid checks every row again and, only if all pass, rebuilds the
 * shared list from the grid's rows, stamping each order with the date of service taken from the
 * picker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.Editors;

namespace IxneLia.SharedCodeUI.Orders.CancelOrders
{
    public class UsrCtrlEditCancelOrders : UserControl
    {
        private System.Windows.Forms.Panel panelTopTitle;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblExplainationEditOrders;
        private System.Windows.Forms.Panel pnlEditOrdersGrid;
        private Xceed.Grid.GridControl grid;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private System.Windows.Forms.DateTimePicker dateTimeDOS;
        private System.Windows.Forms.Label lblDOS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTotalNumberofrowsRead;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Text form of the picker's date. It stays null until Load runs, and FillGridModification
        /// copies it into every order's OrderDOS.
        /// </summary>
        private string dateOfService = null;
        /// <summary>
        /// One editor control shared by both physician name columns of every row. Its casing and
        /// length limits are set in AddUploadedCancelOrder.
        /// </summary>
        private WinTextBox txtPhysc = new WinTextBox();
        private WinTextBox txtMRN = new WinTextBox();

        #region Constructor/Destructor
        public UsrCtrlEditCancelOrders()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures grid, groupByRow1 and
            // columnManagerRow1, which are created there.
            InitGrid();
        }

        protected override void Dispose(bool disposing)
        {
            //Dispose also the children
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            //Do not forget to call the parent's Dispose method
            base.Dispose(disposing);
        }

        #endregion //Constructor/Destructor

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlEditCancelOrders));
            this.panelTopTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExplainationEditOrders = new System.Windows.Forms.Label();
            this.pnlEditOrdersGrid = new System.Windows.Forms.Panel();
            this.grid = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.dateTimeDOS = new System.Windows.Forms.DateTimePicker();
            this.lblDOS = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTotalNumberofrowsRead = new System.Windows.Forms.Label();
            this.panelTopTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlEditOrdersGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTopTitle
            // 
            this.panelTopTitle.BackColor = System.Drawing.SystemColors.Window;
            this.panelTopTitle.Controls.Add(this.pictureBox1);
            this.panelTopTitle.Controls.Add(this.lblPageTitle);
            this.panelTopTitle.Controls.Add(this.label2);
            this.panelTopTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTopTitle.Name = "panelTopTitle";
            this.panelTopTitle.Size = new System.Drawing.Size(547, 40);
            this.panelTopTitle.TabIndex = 8;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 23);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageTitle.Location = new System.Drawing.Point(23, 12);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(207, 23);
            this.lblPageTitle.TabIndex = 1;
            this.lblPageTitle.Text = "List of Orders for Cancellation";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(547, 2);
            this.label2.TabIndex = 0;
            this.label2.Text = "label2";
            // 
            // lblExplainationEditOrders
            // 
            this.lblExplainationEditOrders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExplainationEditOrders.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExplainationEditOrders.Location = new System.Drawing.Point(20, 50);
            this.lblExplainationEditOrders.Name = "lblExplainationEditOrders";
            this.lblExplainationEditOrders.Size = new System.Drawing.Size(506, 20);
            this.lblExplainationEditOrders.TabIndex = 9;
            this.lblExplainationEditOrders.Text = "Physician First Name, Physician Last Name and MRN are editable.";
            // 
            // pnlEditOrdersGrid
            // 
            this.pnlEditOrdersGrid.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlEditOrdersGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEditOrdersGrid.Controls.Add(this.grid);
            this.pnlEditOrdersGrid.Location = new System.Drawing.Point(23, 125);
            this.pnlEditOrdersGrid.Name = "pnlEditOrdersGrid";
            this.pnlEditOrdersGrid.Size = new System.Drawing.Size(500, 196);
            this.pnlEditOrdersGrid.TabIndex = 10;
            // 
            // grid
            // 
            this.grid.DataRowTemplate = this.dataRowTemplate1;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FixedHeaderRows.Add(this.groupByRow1);
            this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(498, 194);
            this.grid.TabIndex = 0;
            // 
            // dateTimeDOS
            // 
            this.dateTimeDOS.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeDOS.Location = new System.Drawing.Point(133, 93);
            this.dateTimeDOS.Name = "dateTimeDOS";
            this.dateTimeDOS.Size = new System.Drawing.Size(95, 20);
            this.dateTimeDOS.TabIndex = 11;
            this.dateTimeDOS.ValueChanged += new System.EventHandler(this.dateTimeDOS_ValueChanged);
            // 
            // lblDOS
            // 
            this.lblDOS.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDOS.Location = new System.Drawing.Point(21, 97);
            this.lblDOS.Name = "lblDOS";
            this.lblDOS.Size = new System.Drawing.Size(88, 20);
            this.lblDOS.TabIndex = 12;
            this.lblDOS.Text = "Date of Service";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTotalNumberofrowsRead);
            this.panel1.Controls.Add(this.panelTopTitle);
            this.panel1.Controls.Add(this.lblDOS);
            this.panel1.Controls.Add(this.lblExplainationEditOrders);
            this.panel1.Controls.Add(this.pnlEditOrdersGrid);
            this.panel1.Controls.Add(this.dateTimeDOS);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 340);
            this.panel1.TabIndex = 34;
            // 
            // lblTotalNumberofrowsRead
            // 
            this.lblTotalNumberofrowsRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalNumberofrowsRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNumberofrowsRead.Location = new System.Drawing.Point(20, 72);
            this.lblTotalNumberofrowsRead.Name = "lblTotalNumberofrowsRead";
            this.lblTotalNumberofrowsRead.Size = new System.Drawing.Size(252, 20);
            this.lblTotalNumberofrowsRead.TabIndex = 116;
            this.lblTotalNumberofrowsRead.Text = "Number of rows Read: 0";
            // 
            // UsrCtrlEditCancelOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UsrCtrlEditCancelOrders";
            this.Size = new System.Drawing.Size(547, 340);
            this.Load += new System.EventHandler(this.UsrCtrlEditCancelOrders_Load);
            this.panelTopTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlEditOrdersGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Public so a host can read or overwrite the date. Load and the picker's ValueChanged
        /// handler also assign it.
        /// </summary>
        public string DateOfService
        {
            get { return dateOfService; }
            set { dateOfService = value; }
        }

        private bool ShowGroupByRow
        {
            get
            {
                return this.groupByRow1.Visible;
            }

            set
            {
                this.groupByRow1.Visible = value;
            }
        }
        #endregion //Properties

        #region Event Handlers

        /// <summary>
        /// Seeds DateOfService from the picker's default value, so the date is set even if the user
        /// never touches the picker. ToString uses the current culture's date format.
        /// </summary>
        private void UsrCtrlEditCancelOrders_Load(object sender, EventArgs e)
        {
            this.grid.Dock = DockStyle.Fill;
            DateOfService = this.dateTimeDOS.Value.ToString();
        }

        #endregion //Event Handlers

        #region XCeed Grid Init
        private Hashtable rowIndex;
        /// <summary>
        /// The column FieldNames defined here are the keys used by every Cells[...] lookup below,
        /// so renaming one breaks loading, validation and write-back.
        /// </summary>
        private void InitGrid()
        {
            rowIndex = new Hashtable();

            grid.BeginInit();
            grid.BorderStyle = BorderStyle.FixedSingle;
            this.grid.RowSelectorPane.Visible = true;
            this.ShowGroupByRow = false;
            grid.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            grid.BorderStyle = BorderStyle.None;

            // Lets an editable cell open its editor on the first click.
            grid.SingleClickEdit = true;

            this.grid.FixedColumnSplitter.Visible = false;
            this.grid.DataRowTemplate.CanBeSelected = false;
            this.grid.DataRowTemplate.FitHeightToEditors = true;

            // Hidden column that keeps the source CancelOrderData instance with its row.
            // FillGridModification later updates that same object rather than creating a new one.
            Column tempColumn = new Column("Object", typeof(global::SharedCodeCS.Entity.Orders.CancelOrderData));
            tempColumn.Visible = false;
            grid.Columns.Add(tempColumn);

            tempColumn = new Column("PhysicFirstName", typeof(string));
            tempColumn.Title = "Physician First Name";
            tempColumn.Width = 170;
            grid.Columns.Add(tempColumn);

            tempColumn = new Column("PhysicLastName", typeof(string));
            tempColumn.Title = "Physician Last Name";
            tempColumn.Width = 170;
            grid.Columns.Add(tempColumn);

            tempColumn = new Column("MRN", typeof(string));
            tempColumn.Title = "MRN";
            tempColumn.Width = 152;
            grid.Columns.Add(tempColumn);

            tempColumn = new Column("PatientNameinFile", typeof(string));
            tempColumn.Title = "Patient Name in File";
            tempColumn.Width = 152;
            // The three "in File" columns show values read from the file and cannot be edited.
            tempColumn.ReadOnly = true;
            grid.Columns.Add(tempColumn);

            tempColumn = new Column("PhysicianNameinFile", typeof(string));
            tempColumn.Title = "Physician Name in File";
            tempColumn.Width = 152;
            tempColumn.ReadOnly = true;
            grid.Columns.Add(tempColumn);

            tempColumn = new Column("RestofFieldsinFile", typeof(string));
            tempColumn.Title = "Rest of Fields in File";
            tempColumn.Width = 180;
            tempColumn.ReadOnly = true;
            grid.Columns.Add(tempColumn);

            // Sorting by clicking a header is allowed. Column reordering is not.
            this.columnManagerRow1.AllowSort = true;
            this.columnManagerRow1.AllowColumnReorder = false;

            grid.EndInit();
        }

        /// <summary>
        /// Write-only trigger: true reloads the grid from the shared list, and false does nothing.
        /// Each reload clears the existing rows first.
        /// </summary>
        public bool IsLoadData
        {
            set
            {
                if (value)
                {
                    PopulateCancelOrderGrid();
                }
            }
        }

        private void PopulateCancelOrderGrid()
        {
            int ctr = 0;
            //bulk fill data
            grid.DataRows.Clear();
            // The count comes from the shared list before any rows are added. For a list of 3
            // orders the label reads "Number of rows read: 3".
            lblTotalNumberofrowsRead.Text = "Number of rows read: " + IxneLia.SharedCodeCS.Entity.Managers.OrdersManager.ListCustomCancelOrderData.Count;
            foreach (global::SharedCodeCS.Entity.Orders.CancelOrderData di in IxneLia.SharedCodeCS.Entity.Managers.OrdersManager.ListCustomCancelOrderData)
            {
                this.AddUploadedCancelOrder(di);
                ctr++;
            }

            // The validators are attached to the template's cells, not to each row's cells
            // directly.
            foreach (Cell cell in this.grid.DataRowTemplate.Cells)
            {
                cell.LeavingEdit += new LeavingEditEventHandler(cell_LeavingEdit);
                cell.EnteringEdit += new EnteringEditEventHandler(cell_EnteringEdit);
            }

            // Run at load so that empty or non-numeric values coming from the list show their
            // error descriptions straight away. The result is ignored here.
            this.ValidateTotalGrid();

            // Greys the read-only file columns to set them apart from the three editable ones.
            foreach (DataRow dr in this.grid.DataRows)
            {
                dr.Cells["PatientNameinFile"].BackColor = Color.LightGray;
                dr.Cells["RestofFieldsinFile"].BackColor = Color.LightGray;
                dr.Cells["PhysicianNameinFile"].BackColor = Color.LightGray;
                dr.Cells["PatientNameinFile"].ForeColor = Color.White;
                dr.Cells["RestofFieldsinFile"].ForeColor = Color.White;
                dr.Cells["PhysicianNameinFile"].ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Validates the value being committed. A failing validator sets the cell's
        /// ErrorDescription, but the edit is not cancelled, so a bad value can still be stored and
        /// is caught later by IsFormValid.
        /// </summary>
        private void cell_LeavingEdit(object sender, LeavingEditEventArgs e)
        {
            Cell aCell = (Cell)sender;
            switch (aCell.ParentColumn.FieldName)
            {
                case "PhysicFirstName": { if (this.ValidatePhyscFirstName(aCell, e.NewValue)) aCell.ResetErrorDescription(); } break;
                case "PhysicLastName": { if (this.ValidatePhyscLastName(aCell, e.NewValue)) aCell.ResetErrorDescription(); } break;
                case "MRN": { if (this.ValidateMRN(aCell, e.NewValue)) aCell.ResetErrorDescription(); } break;
            }
        }

        /// <summary>
        /// Re-checks the stored value when editing starts, so a cell that already passes loses any
        /// old error text.
        /// </summary>
        private void cell_EnteringEdit(object sender, EnteringEditEventArgs e)
        {
            Cell aCell = (Cell)sender;
            switch (aCell.ParentColumn.FieldName)
            {
                case "PhysicFirstName": { if (this.ValidatePhyscFirstName(aCell, aCell.Value)) aCell.ResetErrorDescription(); } break;
                case "PhysicLastName": { if (this.ValidatePhyscLastName(aCell, aCell.Value)) aCell.ResetErrorDescription(); } break;
                case "MRN": { if (this.ValidateMRN(aCell, aCell.Value)) aCell.ResetErrorDescription(); } break;
            }
        }

        /// <summary>
        /// Checks all three fields in every row without stopping at the first failure, so each bad
        /// cell gets its message. An empty grid returns true. Passing cells keep any earlier error
        /// text.
        /// </summary>
        private Boolean ValidateTotalGrid()
        {
            Boolean isValid = true;
            foreach (DataRow dr in this.grid.DataRows)
            {
                if (!this.ValidatePhyscFirstName(dr.Cells["PhysicFirstName"], dr.Cells["PhysicFirstName"].Value)) isValid = false;
                if (!this.ValidatePhyscLastName(dr.Cells["PhysicLastName"], dr.Cells["PhysicLastName"].Value)) isValid = false;
                if (!this.ValidateMRN(dr.Cells["MRN"], dr.Cells["MRN"].Value)) isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Fails only on null or "". Whitespace is not trimmed, so a value of " " passes.
        /// </summary>
        private Boolean ValidatePhyscFirstName(Cell cell, object value){
            if (value == null || value == null || value.ToString() == "")
            {
                cell.ErrorDescription = "Fill First Name";
                return false;
            }
            else
                return true;
        }

        private Boolean ValidatePhyscLastName(Cell cell, object value)
        {
            if (value == null || value == null || value.ToString() == "")
            {
                cell.ErrorDescription = "Fill Last Name";
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// The value must trim to something int.Parse accepts. "00123" and "-5" pass. "12A" fails,
        /// and so does "3000000000", which overflows int. A value of "  " is not empty, but it
        /// trims to "", so int.Parse throws and the numeric message is shown.
        /// </summary>
        private Boolean ValidateMRN(Cell cell, object value)
        {
            try
            {
                if (value == null || value == null || value.ToString() == "")
                {
                    cell.ErrorDescription = "Fill MRN";
                    return false;
                }
                else
                {
                    // The parsed number is discarded; parsing serves only as the numeric test.
                    int startPos = int.Parse(value.ToString().Trim());
                }
                return true;
            }
            catch
            {
                cell.ErrorDescription = "This value should be in Numeric";
                return false;
            }

        }

        /// <summary>
        /// Writing back to the shared list is a side effect that happens only when every row is
        /// valid. On failure the list is left untouched.
        /// </summary>
        public bool IsFormValid()
        {
            if (ValidateTotalGrid())
            {
                FillGridModification();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reapplies the shared editors' settings on every call: upper-case input, at most 50
        /// characters for names and 25 for MRN.
        /// </summary>
        private void AddUploadedCancelOrder(global::SharedCodeCS.Entity.Orders.CancelOrderData parsedInputData)
        {
            this.txtPhysc.TextBoxArea.CharacterCasing = CharacterCasing.Upper;
            this.txtPhysc.TextBoxArea.MaxLength = 50;

            this.txtMRN.TextBoxArea.CharacterCasing = CharacterCasing.Upper;
            this.txtMRN.TextBoxArea.MaxLength = 25;

            DataRow dr = this.grid.DataRows.AddNew();
            dr.Cells["PhysicFirstName"].CellEditorManager = new TextEditor(this.txtPhysc);
            dr.Cells["PhysicFirstName"].CellViewerManager = new TextViewer();
            dr.Cells["PhysicFirstName"].Value = parsedInputData.FirstName;

            dr.Cells["PhysicLastName"].CellEditorManager = new TextEditor(this.txtPhysc);
            dr.Cells["PhysicLastName"].CellViewerManager = new TextViewer();
            dr.Cells["PhysicLastName"].Value = parsedInputData.LastName;

            dr.Cells["MRN"].CellEditorManager = new TextEditor(this.txtMRN);
            dr.Cells["MRN"].CellViewerManager = new TextViewer();
            dr.Cells["MRN"].Value = parsedInputData.MRN;

            dr.Cells["PatientNameinFile"].Value = parsedInputData.PatientNameinFile;
            dr.Cells["RestofFieldsinFile"].Value = parsedInputData.RestOfFieldsinFile;
            dr.Cells["PhysicianNameinFile"].Value = parsedInputData.PhysicianNameinFile;
            dr.Cells["Object"].Value = parsedInputData;
            // Commits the new row so the cell values set above take effect.
            dr.EndEdit();
        }

        /// <summary>
        /// Keeps DateOfService in step with the picker.
        /// </summary>
        private void dateTimeDOS_ValueChanged(object sender, EventArgs e)
        {
            this.DateOfService = this.dateTimeDOS.Value.ToString();
        }

        /// <summary>
        /// Clears the shared list and re-adds each row's original object, so the list ends up
        /// holding exactly the grid's rows. The ToString calls assume non-null values, which
        /// IsFormValid guarantees by validating first.
        /// </summary>
        private void FillGridModification()
        {
            IxneLia.SharedCodeCS.Entity.Managers.OrdersManager.ListCustomCancelOrderData.Clear();
            foreach (DataRow dr in this.grid.DataRows)
            {
                global::SharedCodeCS.Entity.Orders.CancelOrderData obj = dr.Cells["Object"].Value as global::SharedCodeCS.Entity.Orders.CancelOrderData;

                if (obj != null)
                {
                    // Every order receives the same date of service.
                    obj.OrderDOS = this.DateOfService;
                    obj.FirstName = (dr.Cells["PhysicFirstName"].Value).ToString();
                    obj.LastName = (dr.Cells["PhysicLastName"].Value).ToString();
                    obj.MRN = (dr.Cells["MRN"].Value).ToString();
                    IxneLia.SharedCodeCS.Entity.Managers.OrdersManager.ListCustomCancelOrderData.Add(obj);
                }
            }
        }
        #endregion
    }
}
