/*
 * On Load, fills the right box from PersonalList and the left box with every item of LoadAvailable
 * for which personal.Contains(KeyOf(item)) is false; both boxes are sorted and multi-select. Add
 * and Remove only move items between the two boxes, so nothing changes until OK clears
 * PersonalList and refills it from the right box, keyed by KeyOf. Subclasses override
 * LoadAvailable, PersonalList and KeyOf. The defaults return an empty list and a fresh empty
 * KeyedList on every read, so the base form keeps nothing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// Edits a personal list: the items of the server (left) are added to or removed from the
	/// user's own list (right); OK writes the own list back. The base of the personal list
	/// dialogs of the transcription account preferences.
	/// </summary>
	public class FormManagePersonalList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelAvailable;
		private System.Windows.Forms.Label labelPersonal;
		private System.Windows.Forms.ListBox listBoxAvailable;
		private System.Windows.Forms.ListBox listBoxPersonal;
		private System.Windows.Forms.Button bttnAdd;
		private System.Windows.Forms.Button bttnRemove;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.Button bttnCancel;

		public FormManagePersonalList()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelAvailable = new System.Windows.Forms.Label();
			this.labelPersonal = new System.Windows.Forms.Label();
			this.listBoxAvailable = new System.Windows.Forms.ListBox();
			this.listBoxPersonal = new System.Windows.Forms.ListBox();
			this.bttnAdd = new System.Windows.Forms.Button();
			this.bttnRemove = new System.Windows.Forms.Button();
			this.bttnOK = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelAvailable.Location = new System.Drawing.Point(8, 8);
			this.labelAvailable.Size = new System.Drawing.Size(200, 16);
			this.labelAvailable.Text = "Available:";
			this.labelPersonal.Location = new System.Drawing.Point(296, 8);
			this.labelPersonal.Size = new System.Drawing.Size(200, 16);
			this.labelPersonal.Text = "My personal list:";
			this.listBoxAvailable.Name = "listBoxAvailable";
			this.listBoxAvailable.Location = new System.Drawing.Point(8, 26);
			this.listBoxAvailable.Size = new System.Drawing.Size(200, 238);
			this.listBoxAvailable.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxAvailable.Sorted = true;
			this.listBoxPersonal.Location = new System.Drawing.Point(296, 26);
			this.listBoxPersonal.Size = new System.Drawing.Size(200, 238);
			this.listBoxPersonal.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxPersonal.Sorted = true;
			this.bttnAdd.Name = "bttnAdd";
			this.bttnAdd.Location = new System.Drawing.Point(214, 100);
			this.bttnAdd.Size = new System.Drawing.Size(76, 23);
			this.bttnAdd.Text = "Add >>";
			this.bttnAdd.Click += new System.EventHandler(this.bttnAdd_Click);
			this.bttnRemove.Location = new System.Drawing.Point(214, 132);
			this.bttnRemove.Size = new System.Drawing.Size(76, 23);
			this.bttnRemove.Text = "<< Remove";
			this.bttnRemove.Click += new System.EventHandler(this.bttnRemove_Click);
			this.bttnOK.Location = new System.Drawing.Point(340, 274);
			this.bttnOK.Text = "OK";
			this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(421, 274);
			this.bttnCancel.Text = "Cancel";
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(504, 306);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelAvailable, this.labelPersonal, this.listBoxAvailable, this.listBoxPersonal,
				this.bttnAdd, this.bttnRemove, this.bttnOK, this.bttnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormManagePersonalList_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The items the server offers.
		/// </summary>
		protected virtual ICollection LoadAvailable()
		{
			return new ArrayList();
		}

		/// <summary>
		/// The personal list being edited.
		/// </summary>
		protected virtual KeyedList PersonalList
		{
			get { return new KeyedList(); }
		}

		/// <summary>
		/// The key that matches an available item against the personal list and under which OK
		/// stores it. By default this is the item's text, so two items with the same text share one
		/// key.
		/// </summary>
		protected virtual object KeyOf(object item)
		{
			return item.ToString();
		}

		private void FormManagePersonalList_Load(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// PersonalList is read once here so that the same list object serves both the fill
				// and the filter.
				KeyedList personal = PersonalList;
				foreach (object item in personal)
					listBoxPersonal.Items.Add(item);
				foreach (object item in LoadAvailable())
					if (!personal.Contains(KeyOf(item)))
						listBoxAvailable.Items.Add(item);
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
					"Unexpected Error", ex.Message, ex, this);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private static void MoveSelected(ListBox from, ListBox to)
		{
			// The selection is copied first because removing items from the source box changes its
			// SelectedItems while they are being walked.
			ArrayList items = new ArrayList(from.SelectedItems);
			foreach (object item in items)
			{
				from.Items.Remove(item);
				to.Items.Add(item);
			}
		}

		private void bttnAdd_Click(object sender, System.EventArgs e)
		{
			MoveSelected(listBoxAvailable, listBoxPersonal);
		}

		private void bttnRemove_Click(object sender, System.EventArgs e)
		{
			MoveSelected(listBoxPersonal, listBoxAvailable);
		}

		private void bttnOK_Click(object sender, System.EventArgs e)
		{
			KeyedList personal = PersonalList;
			// Clearing first makes the stored list match the right box exactly, removals included.
			personal.Clear();
			foreach (object item in listBoxPersonal.Items)
				personal.Add(KeyOf(item), item);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
