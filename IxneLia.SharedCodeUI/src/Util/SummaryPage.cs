using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// Lays out the summary pages of the tree's areas: a title, then one link a line with a
	/// sentence under it. Each link carries in its Tag the value its page hands on when clicked.
	/// </summary>
	internal class SummaryPage
	{
		public static void Title(ScrollableControl page, string text)
		{
			page.BackColor = Color.White;
			page.AutoScroll = true;
			Label title = new Label();
			title.Text = text;
			title.Font = new Font("Arial", 14F, FontStyle.Bold);
			title.ForeColor = Color.SteelBlue;
			title.Location = new Point(16, 12);
			title.AutoSize = true;
			page.Controls.Add(title);
		}

		public static LinkLabel AddLink(Control page, string text, string description, object tag, LinkLabelLinkClickedEventHandler clicked)
		{
			int top = 48 + (page.Controls.Count - 1) / 2 * 48;
			LinkLabel link = new LinkLabel();
			link.Text = text;
			link.Tag = tag;
			link.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			link.Location = new Point(24, top);
			link.AutoSize = true;
			link.LinkClicked += clicked;
			Label label = new Label();
			label.Text = description;
			label.Location = new Point(40, top + 20);
			label.AutoSize = true;
			page.Controls.Add(link);
			page.Controls.Add(label);
			return link;
		}
	}
}
