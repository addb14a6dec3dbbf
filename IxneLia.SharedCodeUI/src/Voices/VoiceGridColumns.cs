/*
 * Sets up one fixed column layout for the voice grids and keeps rows and the voice context menu in
 * step with it. InitGrid must run first: it adds a hidden Object column plus one column for each
 * row of the columns table. Fill then writes a SuperVoice and its display strings into cells
 * looked up by those same field names. Highlight reads the SuperVoice back from the Object cell to
 * colour the row, so it relies on Fill having stored it there. BuildVoiceMenu asks an
 * IVoiceContainer which actions apply and rebuilds the menu from only those.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// The columns and rows the voice lists show, and their voice context menu.
	/// </summary>
	internal class VoiceGridColumns
	{
		/// <summary>
		/// Each row pairs a field name, used as the cell key by Fill and Highlight, with its header
		/// title. InitGrid picks column type and width by row index, so Physician must stay at
		/// index 3 and Received at index 7, or the DateTime type and the wider columns move to
		/// other fields.
		/// </summary>
		private static readonly string[,] columns = {
			{"VoiceId", "Voice Id"}, {"Status", "Status"}, {"Account", "Account"}, {"Physician", "Dictating Physician"},
			{"MRN", "Patient MRN"}, {"Worktype", "Worktype"}, {"MT", "Transcriptionist"}, {"Received", "Received"},
			{"Duration", "Duration"}, {"Notes", "Notes"}};

		public static void InitGrid(GridControl grid, ColumnManagerRow columnManagerRow)
		{
			grid.BeginInit();
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.SelectionMode = SelectionMode.MultiExtended;
			grid.RowSelectorPane.Visible = false;
			// Hidden column that carries the SuperVoice itself. Its VisibleIndex is
			// columns.GetLength(0), which is 10, so it comes after every visible column.
			Column objectColumn = new Column("Object", typeof(object));
			objectColumn.Visible = false;
			objectColumn.VisibleIndex = columns.GetLength(0);
			grid.Columns.Add(objectColumn);
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				// Received (index 7) is the only DateTime column. All the others hold strings,
				// including Duration and Notes, which Fill writes as text.
				Column column = new Column(columns[i, 0], i == 7 ? typeof(DateTime) : typeof(string));
				column.Title = columns[i, 1];
				column.VisibleIndex = i;
				// Physician (index 3) and Received (index 7) get width 130; every other column
				// gets 90.
				column.Width = i == 3 || i == 7 ? 130 : 90;
				grid.Columns.Add(column);
			}
			// Sorting is switched on through the column manager row, which is added as a fixed
			// header above the data rows.
			columnManagerRow.AllowSort = true;
			grid.FixedHeaderRows.Add(columnManagerRow);
			grid.EndInit();
		}

		public static void Fill(DataRow row, SuperVoice sv)
		{
			Voice v = sv.Voice;
			row.Cells["Object"].Value = sv;
			row.Cells["VoiceId"].Value = v.voiceId;
			row.Cells["Status"].Value = sv.Status.ToString();
			row.Cells["Account"].Value = v.transAccount;
			// A null physician, worktype or transcriptionist becomes an empty string instead of
			// throwing. A physician is shown as last name, comma, first name.
			row.Cells["Physician"].Value = v.dictatingPhysician == null ? "" : (v.dictatingPhysician.lastName + ", " + v.dictatingPhysician.firstName);
			row.Cells["MRN"].Value = v.mrn;
			row.Cells["Worktype"].Value = v.worktype == null ? "" : v.worktype.id;
			row.Cells["MT"].Value = v.transcriptionist == null ? "" : new SuperTranscriptionist(v.transcriptionist).ToString();
			row.Cells["Received"].Value = Util.GetCreationDate(sv);
			row.Cells["Duration"].Value = sv.Duration.ToString();
			// A note count of zero or less leaves the cell blank instead of showing 0.
			row.Cells["Notes"].Value = v.noteCount > 0 ? v.noteCount.ToString() : "";
		}

		/// <summary>
		/// High priority voices show in the priority colour; the highlighted column's cells in the
		/// highlight colour.
		/// </summary>
		public static void Highlight(DataRow row, string highlightedField, Color highlightColor, Color priorityColor)
		{
			SuperVoice sv = row.Cells["Object"].Value as SuperVoice;
			// Row colour is recomputed on every call, so a voice that is no longer Priority1 goes
			// back to Color.Empty. A missing Object value, or one that isn't a SuperVoice, counts
			// as not priority.
			row.BackColor = sv != null && sv.Priority == SuperVoice.Priorities.Priority1 ? priorityColor : Color.Empty;
			foreach (Cell cell in row.Cells)
				cell.BackColor = cell.ParentColumn != null && cell.ParentColumn.FieldName == highlightedField ? highlightColor : Color.Empty;
		}

		/// <summary>
		/// The voice menu of a list: only the actions that fit the selected voices.
		/// </summary>
		public static void BuildVoiceMenu(ContextMenu menu, IVoiceContainer container)
		{
			// Clearing first lets the same ContextMenu be rebuilt each time without duplicate
			// items. Items appear in the order of the calls below.
			menu.MenuItems.Clear();
			Add(menu, "Select", container.IsSelectMenuVisible(), delegate { container.PutInProgress(); });
			Add(menu, "Select and Create Report...", container.IsSelectAndCreateMenuVisible(), delegate { container.PutInProgressAndCreateReport(); });
			Add(menu, "Suspend", container.IsSuspendMenuVisible(), delegate { container.Suspend(); });
			Add(menu, "Mark Incomplete...", container.IsMarkIncompleteMenuVisible(), delegate { container.ShowMarkIncomplete(); });
			Add(menu, "Send To QA", container.IsSendVoiceQAMenuVisible(), delegate { container.SendVoiceQA(); });
			Add(menu, "Complete", container.IsCompleteMenuVisible(), delegate { container.Complete(); });
			Add(menu, "Edit...", container.IsEditMenuVisible(), delegate { container.Edit(); });
			Add(menu, "Play", container.IsPlayMenuVisible(), delegate { container.Play(); });
			Add(menu, "Return To Pool", container.IsReturnToPoolMenuVisible(), delegate { container.ReturnToPool(); });
			Add(menu, "Return To IxneLia Service", container.IsReturnToTelsarixMenuVisible(), delegate { container.ReturnToTelsarix(); });
			// Notes and Details have no visibility query of their own and appear whenever the
			// container has a selection.
			Add(menu, "View/Add Notes", container.GetSelected() != null, delegate { container.ShowVoiceNotes(); });
			Add(menu, "Details", container.GetSelected() != null, delegate { container.ShowVoiceDetails(); });
			Add(menu, "Refresh", container.IsRefreshMenuVisible(), delegate { container.RefreshVoice(); });
		}

		/// <summary>
		/// Actions that don't apply are left out of the menu entirely, not added as disabled items.
		/// </summary>
		private static void Add(ContextMenu menu, string text, bool visible, EventHandler click)
		{
			if (visible)
				menu.MenuItems.Add(text, click);
		}
	}
}
