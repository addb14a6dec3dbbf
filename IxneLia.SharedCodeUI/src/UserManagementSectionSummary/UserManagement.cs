/*
 * Holds the User Management summary page and an abstract editable grid with three grids built on
 * it. The summary page turns a link click into LinkClicked carrying a LinkType. The base grid
 * keeps each row's entity in a hidden "Object" column and calls RefreshList on Load and on
 * Refresh. On Save it validates, asks the subclass for ChangedItems, passes them to Save, and
 * reloads only if Save succeeds. Each subclass supplies the three steps: a server read, a
 * comparison of the edited cell with the entity, and a server write.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Billing;
using IxneLia.SharedCodeCS.Entity.InterceptThreshold;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.UserManagementSectionSummary
{
	/// <summary>
	/// The User Management area's first page (QA administrators): links to the pay rates of the
	/// managed transcriptionists and QA reviewers and to the intercept thresholds.
	/// </summary>
	public class UsrCtrlUserManagementSectionSummary : UsrCtrlUserControlFromTree
	{
		/// <summary>
		/// TouchType5 names the links Manage...; both name the same three.
		/// </summary>
		public enum LinkType { MTPayRates, QAPayRates, InterceptQAThresholds, ManagePayRates = MTPayRates, ManageQAPayRates = QAPayRates, ManageQAThresholds = InterceptQAThresholds }

		/// <summary>
		/// Carries which of the three links was clicked.
		/// </summary>
		public class LinkClickedArgs : EventArgs
		{
			public LinkType linkClicked;
		}
		public delegate void LinkClickedHandler(object sender, LinkClickedArgs e);
		public event LinkClickedHandler LinkClicked;

		public UsrCtrlUserManagementSectionSummary()
		{
			SummaryPage.Title(this, "User Management");
			SummaryPage.AddLink(this, "MT Pay Rates", "The pay rate of each transcriptionist you manage.", LinkType.MTPayRates, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "QA Pay Rates", "The pay rate of each QA reviewer you manage.", LinkType.QAPayRates, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "Intercept QA Thresholds", "How many reports of a transcriptionist QA intercepts, by account and dictating physician.", LinkType.InterceptQAThresholds, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkClickedArgs args = new LinkClickedArgs();
			// The cast requires the clicked control's Tag to hold a LinkType; a Tag of another
			// type throws.
			args.linkClicked = (LinkType)((Control)sender).Tag;
			// With no subscriber the click is ignored.
			if (LinkClicked != null)
				LinkClicked(this, args);
		}
	}

	/// <summary>
	/// A list of managed users with one value to edit (the rate or threshold) and Refresh and
	/// Save buttons; the list is read from the server when the control is first shown.
	/// </summary>
	public abstract class UsrCtrlUserManagementGrid : UsrCtrlUserControlFromTreeWithPersistence
	{
		protected GridControl grid = new GridControl();
		protected Panel panelButtons = new Panel();
		private Button bttnRefresh = new Button();
		private Button bttnSave = new Button();

		public UsrCtrlUserManagementGrid(string[] columns, string editable)
		{
			// The hidden entity column sits at cell index 0, so AddRow writes its values from
			// index 1 onward, in the order of the columns array.
			grid.Columns.Add(new Column("Object", typeof(object)));
			grid.Columns["Object"].Visible = false;
			foreach (string name in columns)
			{
				// Only the editable column is typed double; the rest are read-only strings. For
				// example, the MT grid gets Id and Transcriptionist as text and Rate as a number.
				Column column = new Column(name, name == editable ? typeof(double) : typeof(string));
				column.Width = 160;
				column.ReadOnly = name != editable;
				grid.Columns.Add(column);
			}
			// Adds the header row.
			grid.FixedHeaderRows.Add(new ColumnManagerRow());
			grid.Dock = DockStyle.Fill;
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 36;
			bttnRefresh.Name = "bttnRefresh";
			bttnRefresh.Text = "&Refresh";
			bttnRefresh.SetBounds(8, 6, 75, 24);
			bttnRefresh.Click += delegate { RefreshList(); };
			bttnSave.Name = "bttnSave";
			bttnSave.Text = "&Save";
			bttnSave.SetBounds(89, 6, 75, 24);
			bttnSave.Click += new EventHandler(bttnSave_Click);
			panelButtons.Controls.Add(bttnRefresh);
			panelButtons.Controls.Add(bttnSave);
			this.Controls.Add(grid);
			// The panel is added last, so it docks to the bottom first and the Fill grid takes the
			// remaining space.
			this.Controls.Add(panelButtons);
			// Load fires when the control is first shown, so the list is read then and not at
			// construction.
			this.Load += delegate { RefreshList(); };
		}

		protected override GridControl getGrid()
		{
			return grid;
		}

		/// <summary>
		/// PersonName("Smith", "Ann") gives "Smith, Ann".
		/// </summary>
		protected static string PersonName(string lastName, string firstName)
		{
			return lastName + ", " + firstName;
		}

		/// <summary>
		/// Returns the same handler, so callers can cast it back to its concrete type after the
		/// TransWrapper is set.
		/// </summary>
		protected static AsynchRequestHandler WithTransWrapper(AsynchRequestHandler arh)
		{
			arh.TransWrapper = new TransWrapper();
			return arh;
		}

		/// <summary>
		/// Values fill cells 1, 2, ... in order. AddRow(t, id, name, rate) fills Id,
		/// Transcriptionist and Rate; the values must not outnumber the visible columns. EndEdit
		/// commits the new row to the grid.
		/// </summary>
		protected DataRow AddRow(object item, params object[] values)
		{
			DataRow row = grid.DataRows.AddNew();
			row.Cells["Object"].Value = item;
			for (int i = 0; i < values.Length; i++)
				row.Cells[i + 1].Value = values[i];
			row.EndEdit();
			return row;
		}

		/// <summary>
		/// The rows' items with the edited value written back, those whose value changed.
		/// </summary>
		protected abstract ArrayList ChangedItems();
		/// <summary>
		/// Returns true when the server accepted the items; only then does the grid reload.
		/// </summary>
		protected abstract bool Save(ArrayList items);
		public abstract void RefreshList();

		private void bttnSave_Click(object sender, EventArgs e)
		{
			// Validating first ends an edit still open in the active cell, so its value is read
			// below.
			this.Validate();
			ArrayList items = ChangedItems();
			// Nothing is sent when no row changed; a failed save keeps the grid as edited instead
			// of reloading.
			if (items.Count > 0 && Save(items))
				RefreshList();
		}
	}
}

namespace IxneLia.SharedCodeUI.MTPayRates
{
	using IxneLia.SharedCodeUI.UserManagementSectionSummary;

	/// <summary>
	/// The pay rate of each transcriptionist the user manages, read and saved through the
	/// billing request handlers.
	/// </summary>
	public class UsrCtrlMTPayRates : UsrCtrlUserManagementGrid
	{
		/// <summary>
		/// Only the Rate column can be edited.
		/// </summary>
		public UsrCtrlMTPayRates() : base(new string[] { "Id", "Transcriptionist", "Rate" }, "Rate")
		{
		}

		public override void RefreshList()
		{
			AsynchRequestHandlerMTPayRates arh = (AsynchRequestHandlerMTPayRates)WithTransWrapper(new AsynchRequestHandlerMTPayRates());
			// If the request fails or is cancelled, the grid keeps its current rows.
			if (!ServerRequest.Run(arh, "Getting the transcriptionists' pay rates..."))
				return;
			// Rows are cleared only after a successful read, so a failed refresh never empties the
			// grid.
			grid.DataRows.Clear();
			foreach (Transcriptionist t in arh.Result)
				AddRow(t, t.id, PersonName(t.lastName, t.firstName), t.MTRate);
		}

		protected override ArrayList ChangedItems()
		{
			ArrayList items = new ArrayList();
			foreach (DataRow row in grid.DataRows)
			{
				Transcriptionist t = (Transcriptionist)row.Cells["Object"].Value;
				// The rate is compared exactly. A rate of 12.5 edited to 13 sets MTRate to 13 and
				// sends the transcriptionist; an untouched row is skipped.
				double rate = Convert.ToDouble(row.Cells["Rate"].Value);
				if (rate != t.MTRate)
				{
					t.MTRate = rate;
					items.Add(t);
				}
			}
			return items;
		}

		protected override bool Save(ArrayList items)
		{
			AsynchRequestHandlerUpdateMTPayRates arh = (AsynchRequestHandlerUpdateMTPayRates)WithTransWrapper(new AsynchRequestHandlerUpdateMTPayRates());
			// Only the changed transcriptionists are sent, already carrying their new MTRate.
			arh.selectedTranscriptionist = items;
			return ServerRequest.Run(arh, "Saving the pay rates...");
		}
	}
}

namespace IxneLia.SharedCodeUI.QAPayRates
{
	using IxneLia.SharedCodeUI.UserManagementSectionSummary;

	/// <summary>
	/// The pay rate of each QA reviewer the user manages.
	/// </summary>
	public class UsrCtrlQAPayRates : UsrCtrlUserManagementGrid
	{
		/// <summary>
		/// Only the Rate column can be edited.
		/// </summary>
		public UsrCtrlQAPayRates() : base(new string[] { "Id", "QA Reviewer", "Rate" }, "Rate")
		{
		}

		public override void RefreshList()
		{
			AsynchRequestHandlerQAReviewerPayRates arh = (AsynchRequestHandlerQAReviewerPayRates)WithTransWrapper(new AsynchRequestHandlerQAReviewerPayRates());
			if (!ServerRequest.Run(arh, "Getting the QA reviewers' pay rates..."))
				return;
			// Rows are cleared only after a successful read.
			grid.DataRows.Clear();
			foreach (QAReviewer q in arh.Result)
				AddRow(q, q.id, PersonName(q.lastName, q.firstName), q.QARate);
		}

		protected override ArrayList ChangedItems()
		{
			ArrayList items = new ArrayList();
			foreach (DataRow row in grid.DataRows)
			{
				QAReviewer q = (QAReviewer)row.Cells["Object"].Value;
				double rate = Convert.ToDouble(row.Cells["Rate"].Value);
				// The same exact comparison as the MT grid; a changed QARate is written back
				// before the reviewer is sent.
				if (rate != q.QARate)
				{
					q.QARate = rate;
					items.Add(q);
				}
			}
			return items;
		}

		protected override bool Save(ArrayList items)
		{
			AsynchRequestHandlerUpdateQAPayRates arh = (AsynchRequestHandlerUpdateQAPayRates)WithTransWrapper(new AsynchRequestHandlerUpdateQAPayRates());
			arh.selectedQAUser = items;
			return ServerRequest.Run(arh, "Saving the pay rates...");
		}
	}
}

namespace IxneLia.SharedCodeUI.InterceptThreshold
{
	using IxneLia.SharedCodeUI.UserManagementSectionSummary;

	/// <summary>
	/// Intercept QA thresholds: per managed transcriptionist, account and dictating physician (none
	/// for all), how many reports QA intercepts; 0 removes a row. Read, listed transcriptionists
	/// and saved through FormInterceptInfoSync.
	/// </summary>
	public class UsrCtrlInterceptThresholds : UsrCtrlUserManagementGrid
	{
		/// <summary>
		/// These controls, placed in the bottom panel to the right of Refresh and Save, build a new
		/// threshold row.
		/// </summary>
		private ComboBox cmbTranscriptionist = new ComboBox();
		private ComboBox cmbTransAccount = new ComboBox();
		private TextBox txtPhysicianId = new TextBox();
		private Button bttnAdd = new Button();
		/// <summary>
		/// Parallels cmbTranscriptionist item by item; bttnAdd maps the combo's SelectedIndex into
		/// this list.
		/// </summary>
		private ArrayList transcriptionists = new ArrayList();

		public UsrCtrlInterceptThresholds() : base(new string[] { "Transcriptionist", "Account", "Dictating", "Threshold" }, "Threshold")
		{
			// DropDownList allows only listed entries, so the selections are always a known
			// transcriptionist and account name.
			cmbTranscriptionist.DropDownStyle = cmbTransAccount.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbTranscriptionist.SetBounds(190, 8, 160, 22);
			cmbTransAccount.SetBounds(356, 8, 110, 22);
			txtPhysicianId.SetBounds(472, 8, 80, 22);
			bttnAdd.Text = "&Add";
			bttnAdd.SetBounds(558, 6, 75, 24);
			bttnAdd.Click += new EventHandler(bttnAdd_Click);
			panelButtons.Controls.AddRange(new Control[] { cmbTranscriptionist, cmbTransAccount, txtPhysicianId, bttnAdd });
			// The account names are read once, at construction, through the QA-admin role filter.
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAAdminOnly))
				cmbTransAccount.Items.Add(sta.TransAccount.name);
		}

		/// <summary>
		/// Shows the sync form modally over the owning form and disposes it. It returns true only
		/// on DialogResult.OK; callers still read the result from the form it hands back.
		/// </summary>
		private bool Run(FormInterceptInfoSync.Action action, AsynchRequestHandler arh, string text, out FormInterceptInfoSync form)
		{
			form = new FormInterceptInfoSync();
			form.ActionPerformed = action;
			form.AsyncRequestHdlr = WithTransWrapper(arh);
			form.ProgressText = text;
			bool ok = form.ShowDialog(this.FindForm()) == DialogResult.OK;
			form.Dispose();
			return ok;
		}

		public override void RefreshList()
		{
			FormInterceptInfoSync form;
			if (!Run(FormInterceptInfoSync.Action.GetInterceptThresholds, new AsyncRequestHandlerGetInterceptThresholds(), "Getting the intercept thresholds...", out form))
				return;
			grid.DataRows.Clear();
			foreach (Intercept i in form.Result.Result)
				AddRow(i, PersonName(i.transcriptionist.lastName, i.transcriptionist.firstName), i.transAccount, i.dictating == null ? "" : i.dictating.id, (double)i.interceptThreshold);
			// Transcriptionists are fetched only while the combo is empty, that is, on the first
			// successful refresh. A failed thresholds read returns before this point.
			if (cmbTranscriptionist.Items.Count == 0 && Run(FormInterceptInfoSync.Action.GeTManagedTranscriptionistEx, new AsynchRequestHandlerGetManagedTranscriptionistsEx(), "Getting the transcriptionists...", out form))
			{
				transcriptionists.AddRange(form.FillResult.Result);
				foreach (Transcriptionist t in transcriptionists)
					cmbTranscriptionist.Items.Add(PersonName(t.lastName, t.firstName));
			}
		}

		private void bttnAdd_Click(object sender, EventArgs e)
		{
			// Both a transcriptionist and an account are required; the physician id is optional,
			// and blank means all physicians.
			if (cmbTranscriptionist.SelectedItem == null || cmbTransAccount.SelectedItem == null)
				return;
			Intercept i = new Intercept();
			i.transcriptionist = (Transcriptionist)transcriptionists[cmbTranscriptionist.SelectedIndex];
			i.transAccount = (string)cmbTransAccount.SelectedItem;
			if (txtPhysicianId.Text.Trim() != "")
			{
				i.dictating = new Physician();
				i.dictating.id = txtPhysicianId.Text.Trim();
			}
			// The -1 marker makes a new row always count as changed. With the cell left at 0, 0
			// differs from -1 and the row is sent with 0; with 5 entered, it is sent with 5.
			i.interceptThreshold = -1;
			AddRow(i, cmbTranscriptionist.Text, i.transAccount, txtPhysicianId.Text.Trim(), 0.0);
		}

		protected override ArrayList ChangedItems()
		{
			ArrayList items = new ArrayList();
			foreach (DataRow row in grid.DataRows)
			{
				Intercept i = (Intercept)row.Cells["Object"].Value;
				// Convert.ToInt32 rounds the double cell to the nearest integer, with ties to
				// even, so 2.5 becomes 2 and 3.7 becomes 4.
				int threshold = Convert.ToInt32(row.Cells["Threshold"].Value);
				if (threshold != i.interceptThreshold)
				{
					// Negative entries are sent as 0.
					i.interceptThreshold = Math.Max(threshold, 0);
					items.Add(i);
				}
			}
			return items;
		}

		protected override bool Save(ArrayList items)
		{
			AsyncRequestHandlerSetInterceptThresholds arh = new AsyncRequestHandlerSetInterceptThresholds();
			// The sync request takes a typed array, so the ArrayList is converted to Intercept[].
			arh.intercepts = (Intercept[])items.ToArray(typeof(Intercept));
			FormInterceptInfoSync form;
			return Run(FormInterceptInfoSync.Action.SetInterceptThresholds, arh, "Saving the intercept thresholds...", out form);
		}
	}
}
