/*
 * Builds a filter row above a details list. Show turns the filters into a
 * ProductivitySearchCriteria and runs the request through ServerRequest.Run. Only when Run
 * succeeds does it clear the list and rebuild both columns and rows from the returned text. When
 * Run returns false, the previous table stays on screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.MyProductivity
{
	/// <summary>
	/// My Productivity: the user's finished reports of a date range as the server counts them
	/// (ReportManager.GetMyProductivity), per account or per day; the server's text is one line a
	/// row, its values separated by tabs, the first line the titles.
	/// </summary>
	public class UsrCtrlMyProductivityFrontDoor : UsrCtrlUserControlFromTree
	{
		private DateTimePicker dtFrom = new DateTimePicker();
		private DateTimePicker dtTo = new DateTimePicker();
		private ComboBox cmbGrouping = new ComboBox();
		private TextBox txtCharsPerLine = new TextBox();
		private Button bttnShow = new Button();
		private ListView listView = new ListView();

		public UsrCtrlMyProductivityFrontDoor()
		{
			SummaryPage.Title(this, "My Productivity");
			Panel panelTop = new Panel();
			panelTop.Dock = DockStyle.Top;
			panelTop.Height = 84;
			// Moves this control's first child, which exists before any control here is added,
			// into the top panel. Adding it to the panel removes it from this control.
			panelTop.Controls.Add(this.Controls[0]);
			Control[] row = { NewLabel("From:"), dtFrom, NewLabel("To:"), dtTo, NewLabel("Group by:"), cmbGrouping, NewLabel("Characters a line:"), txtCharsPerLine, bttnShow };
			int left = 16;
			foreach (Control c in row)
			{
				// Lays out the row left to right at y 48. Labels get their preferred width, the
				// text box 40 pixels and the other controls 110 pixels, and each control starts 6
				// pixels after the previous one's right edge.
				c.SetBounds(left, 48, c is Label ? c.PreferredSize.Width : c is TextBox ? 40 : 110, 22);
				left = c.Right + 6;
				panelTop.Controls.Add(c);
			}
			dtFrom.Format = dtTo.Format = DateTimePickerFormat.Short;
			// Starts From on the first of the current month. For example, on the 17th, AddDays(1 -
			// 17) goes back 16 days.
			dtFrom.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
			cmbGrouping.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbGrouping.Items.AddRange(new object[] { "Account", "Day" });
			cmbGrouping.SelectedIndex = 0;
			txtCharsPerLine.Text = "65";
			bttnShow.Name = "bttnShow";
			bttnShow.Text = "&Show";
			bttnShow.Click += new EventHandler(bttnShow_Click);
			listView.Name = "listView";
			listView.View = System.Windows.Forms.View.Details;
			listView.Dock = DockStyle.Fill;
			this.Controls.Add(listView);
			this.Controls.Add(panelTop);
		}

		private static Label NewLabel(string text)
		{
			Label l = new Label();
			l.Text = text;
			l.TextAlign = ContentAlignment.MiddleLeft;
			return l;
		}

		public DateTime From
		{
			get { return dtFrom.Value; }
			set { dtFrom.Value = value; }
		}

		public DateTime To
		{
			get { return dtTo.Value; }
			set { dtTo.Value = value; }
		}

		private void bttnShow_Click(object sender, EventArgs e)
		{
			ProductivitySearchCriteria psc = new ProductivitySearchCriteria();
			psc.beginSearchDate = DateUtil.MakeOracleDateString(dtFrom.Value.Date);
			// Covers the whole To day. A To of the 5th becomes midnight on the 6th minus one
			// second, which is 23:59:59 on the 5th.
			psc.endSearchDate = DateUtil.MakeOracleDateString(dtTo.Value.Date.AddDays(1).AddSeconds(-1));
			// The index is sent as the grouping type: 0 for Account and 1 for Day, in the order
			// the items were added.
			psc.groupingType = cmbGrouping.SelectedIndex;
			psc.charsPerLine = txtCharsPerLine.Text.Trim();
			AsynchRequestHandlerGetMyProductivity arh = Managers.ReportManager.GetMyProductivity(psc);
			if (!ServerRequest.Run(arh, "Getting your productivity..."))
				return;
			listView.Clear();
			// A null result gives an empty table. Both line endings are split on and empty lines
			// are dropped, so a blank line never becomes the title line.
			string[] lines = (arh.Result == null ? "" : arh.Result).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < lines.Length; i++)
			{
				string[] values = lines[i].Split('\t');
				if (i == 0)
					foreach (string title in values)
						listView.Columns.Add(title, 110, HorizontalAlignment.Left);
				else
					listView.Items.Add(new ListViewItem(values));
			}
		}
	}
}
