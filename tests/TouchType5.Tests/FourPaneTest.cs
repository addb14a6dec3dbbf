/*
 * Puts the four-pane control into a 588 by 700 window and checks its layout. Its user-control
 * children, sorted by Top, must be the Selected, Reserved, Preferred and Pool panels, with Pool
 * reaching the bottom and taller than Selected. Each panel's first child must be a NicePanel whose
 * first child is the expected grid, visible and lying inside the panel.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using PureComponents.NicePanel;
using IxneLia.TouchType5.UI.Forms.Proto;

namespace IxneLia.TouchType5.Tests
{
	/// <summary>
	/// The four-pane prototype: Selected, Reserved and Preferred stacked from the top and Pool
	/// filling the rest, each panel showing its grid under its header.
	/// </summary>
	[TestFixture]
	public class FourPaneTest
	{
		[Test]
		public void PanesStackTopToBottomEachShowingItsGrid()
		{
			Form form = new Form();
			form.ClientSize = new System.Drawing.Size(588, 700);
			UserControlFourPane fourPane = new UserControlFourPane();
			fourPane.Dock = DockStyle.Fill;
			form.Controls.Add(fourPane);
			form.Show();
			// Processes pending messages so docking and layout have run before any size is read.
			Application.DoEvents();

			// Sorting by Top gives screen order whatever order the controls were added in.
			UserControl[] panels = fourPane.Controls.OfType<UserControl>().OrderBy(c => c.Top).ToArray();
			Assert.AreEqual(new System.Type[] { typeof(UserControlPanelSelected), typeof(UserControlPanelReserved), typeof(UserControlPanelPreferred), typeof(UserControlPanelPool) },
				panels.Select(p => p.GetType()).ToArray());
			Assert.AreEqual(fourPane.ClientSize.Height, panels[3].Bottom);
			Assert.Greater(panels[3].Height, panels[0].Height);
			string[] headers = { "Selected Voice Files", "Reserved Voice Files", "Preferred Voice Files", "Pool Voice Files" };
			System.Type[] grids = { typeof(UserControlProtoSelectedGrid), typeof(UserControlProtoReservedGrid), typeof(UserControlPreferredGrid), typeof(UserControlPool) };
			for (int i = 0; i < 4; i++)
			{
				NicePanel nicePanel = (NicePanel)panels[i].Controls[0];
				Assert.AreEqual(headers[i], nicePanel.HeaderText);
				Control grid = nicePanel.Controls[0];
				Assert.AreEqual(grids[i], grid.GetType());
				Assert.IsTrue(grid.Visible);
				Assert.Greater(grid.Height, 0);
				Assert.LessOrEqual(nicePanel.Bottom, panels[i].Height);
			}
			form.Dispose();
		}
	}
}
