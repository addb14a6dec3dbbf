/*
 * Fills a sorted single-choice list on Load from LoadItems, which by default returns
 * ItemsToSelect, and selects the first item when there is one. OK and a double-click both close
 * the dialog with OK, but only while an item is selected. The caller then reads SelectedItem.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// A list to pick one item from, with OK and Cancel: the base of the select dialogs of the
	/// transcription account preferences. LoadItems fills it when the dialog opens.
	/// </summary>
	public class FormSelectFromList : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.ListBox listBoxItems;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.Button bttnCancel;

		public FormSelectFromList()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listBoxItems = new System.Windows.Forms.ListBox();
			this.bttnOK = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.Location = new System.Drawing.Point(8, 8);
			this.listBoxItems.Size = new System.Drawing.Size(272, 186);
			this.listBoxItems.Sorted = true;
			this.listBoxItems.DoubleClick += new System.EventHandler(this.bttnOK_Click);
			this.bttnOK.Location = new System.Drawing.Point(124, 204);
			this.bttnOK.Text = "OK";
			this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(205, 204);
			this.bttnCancel.Text = "Cancel";
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(288, 236);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.listBoxItems, this.bttnOK, this.bttnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormSelectFromList_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Starts empty, so a dialog whose list was never set opens with nothing to pick, and OK
		/// does nothing.
		/// </summary>
		private ICollection _itemsToSelect = new ArrayList();
		/// <summary>
		/// The items to pick from, unless a subclass loads its own.
		/// </summary>
		public ICollection ItemsToSelect
		{
			get { return _itemsToSelect; }
			set { _itemsToSelect = value; }
		}

		protected virtual ICollection LoadItems()
		{
			return _itemsToSelect;
		}

		public object SelectedItem
		{
			get { return listBoxItems.SelectedItem; }
		}

		private void FormSelectFromList_Load(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				foreach (object item in LoadItems())
					listBoxItems.Items.Add(item);
				// Preselecting the first item lets Enter accept at once; an empty list leaves
				// nothing selected.
				if (listBoxItems.Items.Count > 0)
					listBoxItems.SelectedIndex = 0;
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

		private void bttnOK_Click(object sender, System.EventArgs e)
		{
			if (listBoxItems.SelectedItem == null)
				return;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
