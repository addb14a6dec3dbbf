/*
 * A user control that adds a statistics strip below the inherited voice grid, showing the oldest
 * and newest dates, the voice count and the total minutes. Refresh runs the base refresh and then
 * PopulateStatistics, which aggregates the inherited _voiceView through
 * VoiceManager.CalculateStatistics and writes the results into labels through write-only
 * properties. The strip's visibility follows a shared preference flag. The control subscribes to
 * that flag's change event each time statistics are populated and unsubscribes when disposed. The
 * close button clears the flag, and the change handler then hides the strip.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;


using static IxneLia.SharedCodeCS.Entity.Managers;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;


namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// Summary description for UsrCtrlDictManagementVoicesForStatus.
	/// </summary>
	public class UsrCtrlDictManagementVoicesForStatus : UsrCtrlVoiceGrid
	{
        /// <summary>
        /// The lblOldest, lblNewest, lblTotal and lblTotalMins labels receive values from the
        /// properties below, while label1, label3, label5 and label11 hold the fixed captions
        /// beside them.
        /// </summary>
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOldest;
        private System.Windows.Forms.Label lblNewest;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTotalMins;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;

        /// <summary>
        /// Sits at the top right of panelBottom, and its Click is wired to winBttnClose_Click.
        /// </summary>
        private Xceed.Editors.WinButton winBttnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls, so the preference is not yet applied or subscribed. The panel
		/// keeps its default visibility until the first PopulateStatistics or Refresh call.
		/// </summary>
		public UsrCtrlDictManagementVoicesForStatus()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The handler must come off the shared preference event here. Otherwise that
			// long-lived publisher would keep this control reachable and would call into its
			// disposed panel on the next preference change.
			if( disposing )
			{
				IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagementChanged -=
					new IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagementChangedEventHandler(Preferences_ShowStatisticsForForDictManagementChanged);
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs after the control's own cleanup, whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelBottom = new System.Windows.Forms.Panel();
            this.winBttnClose = new Xceed.Editors.WinButton();
            this.lblTotalMins = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNewest = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOldest = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.RowSelectorPane.Visible = false;
            this.grid.Size = new System.Drawing.Size(496, 271);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Info;
            this.panelBottom.Controls.Add(this.winBttnClose);
            this.panelBottom.Controls.Add(this.lblTotalMins);
            this.panelBottom.Controls.Add(this.label11);
            this.panelBottom.Controls.Add(this.lblTotal);
            this.panelBottom.Controls.Add(this.label5);
            this.panelBottom.Controls.Add(this.lblNewest);
            this.panelBottom.Controls.Add(this.label3);
            this.panelBottom.Controls.Add(this.lblOldest);
            this.panelBottom.Controls.Add(this.label1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 271);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(496, 41);
            this.panelBottom.TabIndex = 1;
            // 
            // winBttnClose
            // 
            this.winBttnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.winBttnClose.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.CloseWindow, Xceed.Editors.ButtonImageType.CloseWindow);
            this.winBttnClose.Location = new System.Drawing.Point(478, 2);
            this.winBttnClose.Name = "winBttnClose";
            this.winBttnClose.Size = new System.Drawing.Size(16, 16);
            this.winBttnClose.TabIndex = 9;
            this.winBttnClose.Click += new System.EventHandler(this.winBttnClose_Click);
            // 
            // lblTotalMins
            // 
            this.lblTotalMins.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalMins.Location = new System.Drawing.Point(240, 20);
            this.lblTotalMins.Name = "lblTotalMins";
            this.lblTotalMins.Size = new System.Drawing.Size(68, 20);
            this.lblTotalMins.TabIndex = 7;
            this.lblTotalMins.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(168, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 20);
            this.label11.TabIndex = 6;
            this.label11.Text = "Total Mins:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(240, 0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(68, 20);
            this.lblTotal.TabIndex = 5;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(168, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Total:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNewest
            // 
            this.lblNewest.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewest.Location = new System.Drawing.Point(80, 20);
            this.lblNewest.Name = "lblNewest";
            this.lblNewest.Size = new System.Drawing.Size(68, 20);
            this.lblNewest.TabIndex = 3;
            this.lblNewest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Newest:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOldest
            // 
            this.lblOldest.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOldest.Location = new System.Drawing.Point(80, 0);
            this.lblOldest.Name = "lblOldest";
            this.lblOldest.Size = new System.Drawing.Size(68, 20);
            this.lblOldest.TabIndex = 1;
            this.lblOldest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Oldest:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            // 
            // UsrCtrlDictManagementVoicesForStatus
            // 
            this.Controls.Add(this.panelBottom);
            this.Name = "UsrCtrlDictManagementVoicesForStatus";
            this.Size = new System.Drawing.Size(496, 312);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region "Properties"
        /// <summary>
        /// The statistics properties are write-only and simply format values into the labels. Dates
        /// use the short date form of the current culture.
        /// </summary>
        public DateTime OldestDate
        {
            set { lblOldest.Text = value.ToShortDateString(); }
        }
        public DateTime NewestDate
        {
            set { lblNewest.Text = value.ToShortDateString(); }
        }
        public int TotalVoices
        {
            set { lblTotal.Text = value.ToString(); }
        }
        public double TotalMins
        {
            // Shown with the default double formatting, so fractional minutes keep their decimals;
            // for example, 12.5 shows as "12.5".
            set { lblTotalMins.Text = value.ToString(); }
        }
        #endregion "Properties"

        #region "Router"
        /// <summary>
        /// Fills the statistics panel from the current voice view and applies the visibility
        /// preference. If the view is empty or null, the labels keep their earlier values.
        /// </summary>
        public void PopulateStatistics() 
        {
            if (_voiceView != null && _voiceView.Count > 0)
            {
                // GroupBy.None is expected to give at most one aggregate entry, so only the first
                // entry is used.
                ArrayList vsl = IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.CalculateStatistics(_voiceView, IxneLia.SharedCodeCS.Entity.Voices.VoiceStatisticsBuilder.GroupBy.None);
                // CalculateStatistics may still return an empty list. In that case the labels are
                // left unchanged, just as for an empty view.
                if (vsl.Count > 0)
                {
                    IxneLia.SharedCodeCS.Entity.Voices.VoiceStatistics vs = (IxneLia.SharedCodeCS.Entity.Voices.VoiceStatistics)vsl[0];
                    OldestDate = vs.Oldest;
                    NewestDate = vs.Newest; 
                    // The count comes from the view itself rather than from the statistics entry.
                    TotalVoices = _voiceView.Count;
                    // TotalMinutes is passed through as a double, so the label shows whatever
                    // precision the statistics entry holds.
                    TotalMins = vs.TotalMinutes;
                }
            } 
            
            // The visibility is applied even when the statistics were not recomputed, so an empty
            // view still respects the preference.
            panelBottom.Visible = IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagement;
            // Refresh calls this method each time, so any earlier subscription is removed first and
            // repeated refreshes keep a single handler on the shared preference event.
            IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagementChanged -=
                new IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagementChangedEventHandler(Preferences_ShowStatisticsForForDictManagementChanged);
            IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagementChanged +=
                new IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagementChangedEventHandler(Preferences_ShowStatisticsForForDictManagementChanged);
        }
        #endregion "Router"

        #region "Events"
        private void winBttnClose_Click(object sender, System.EventArgs e)
        {
            // The close button only changes the shared preference. The panel is hidden through the
            // change event, which also updates any other control listening to that event.
            IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagement = false;
        }

        /// <summary>
        /// Reads the current preference value instead of anything from the event arguments, so the
        /// same handler both shows and hides the panel. For example, after the close button sets
        /// the flag to false, this hides the panel.
        /// </summary>
        private void Preferences_ShowStatisticsForForDictManagementChanged(object sender, System.EventArgs e)
        {
            panelBottom.Visible = IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForDictManagement;
        }
        #endregion "Events"

        #region "Refresh"
        /// <summary>
        /// Overriding Refresh means every caller that refreshes this control also recomputes the
        /// statistics, reapplies the panel visibility and renews the event subscription.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh ();
            // Statistics are recomputed after the base refresh so they reflect the updated view.
            PopulateStatistics();
        }
        #endregion "Refresh"
    }
}
