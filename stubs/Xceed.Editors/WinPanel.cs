// Stand-in for Xceed.Editors.WinPanel and EnhancedBorderStyle (a panel with a drawn border), written from
// its callers in this tree over System.Windows.Forms.Panel.
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Editors
{
	/// <summary>
	/// WinPanel paints these styles with ControlPaint 3D or doubled solid borders after base
	/// painting, and repaints on resize or style change; None draws nothing.
	/// </summary>
	public enum EnhancedBorderStyle
	{
		None,
		Double,
		Etched,
		Filled3DSOfficeFlat,
		Sunken,
		ThickInset
	}

	public class WinPanel : Panel
	{
		private EnhancedBorderStyle borderStyle = EnhancedBorderStyle.None;

		public WinPanel()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public new EnhancedBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		public UIStyle UIStyle { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle r = ClientRectangle;
			switch (borderStyle)
			{
				case EnhancedBorderStyle.Etched: ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched); break;
				case EnhancedBorderStyle.Sunken: ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter); break;
				case EnhancedBorderStyle.ThickInset: ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken); break;
				case EnhancedBorderStyle.Filled3DSOfficeFlat: ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Flat); break;
				case EnhancedBorderStyle.Double:
					ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
					r.Inflate(-2, -2);
					ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
					break;
			}
		}
	}
}
