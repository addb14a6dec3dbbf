// Stand-in for PureComponents NicePanel (PureComponents.NicePanel: NicePanel, its style and image
// settings and enums), written from its one caller, 006 UserControlPanelReserved.Designer.cs, over a
// plain Windows Forms Panel. It paints a header with its text and image, an optional footer and a
// bordered body, each filled with its colours as its FillStyle says. Corners are drawn square whatever
// the Shape; the collapse and context-menu buttons are not drawn.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PureComponents.NicePanel
{
	public enum BorderStyle { Solid }
	public enum CaptionAlign { Left }
	public enum ContainerImageSize { Small }
	public enum FillStyle { Rectangle, FadeTop, FadeBottom }
	public enum ImageClipArt { Blank, Info }
	public enum PanelHeaderSize { Small }
	public enum Shape { Rounded }

	/// <summary>
	/// Colours and font of one part of the panel; BackColor and FadeColor are the two ends of the
	/// fill when the FillStyle fades.
	/// </summary>
	public class PartStyle
	{
		public Color BackColor = SystemColors.Control;
		public Color FadeColor = SystemColors.Control;
		public Color ForeColor = SystemColors.ControlText;
		public FillStyle FillStyle = FillStyle.Rectangle;
		public Font Font = Control.DefaultFont;

		internal void Fill(Graphics g, Rectangle r)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			if (FillStyle == FillStyle.Rectangle)
			{
				using (Brush brush = new SolidBrush(BackColor))
					g.FillRectangle(brush, r);
				return;
			}
			// FadeTop fades from FadeColor at the top, FadeBottom towards FadeColor at the bottom.
			Color top = FillStyle == FillStyle.FadeTop ? FadeColor : BackColor;
			Color bottom = FillStyle == FillStyle.FadeTop ? BackColor : FadeColor;
			using (Brush brush = new LinearGradientBrush(r, top, bottom, LinearGradientMode.Vertical))
				g.FillRectangle(brush, r);
		}
	}

	public class HeaderStyle : PartStyle
	{
		public Color ButtonColor;
		public Color FlashBackColor;
		public Color FlashFadeColor;
		public Color FlashForeColor;
		public PanelHeaderSize Size = PanelHeaderSize.Small;
	}

	public class ContainerStyle : PartStyle
	{
		public Color BaseColor = Color.Transparent;
		public Color BorderColor = Color.Black;
		public BorderStyle BorderStyle = BorderStyle.Solid;
		public CaptionAlign CaptionAlign = CaptionAlign.Left;
		public Color FlashItemBackColor;
		public Color FocusItemBackColor;
		public Shape Shape = Shape.Rounded;
	}

	public class PanelStyle
	{
		public ContainerStyle ContainerStyle = new ContainerStyle();
		public HeaderStyle HeaderStyle = new HeaderStyle();
		public HeaderStyle FooterStyle = new HeaderStyle();
	}

	/// <summary>
	/// An image of the header, footer or body: Image when set, else the ClipArt (Info is the
	/// system information icon, Blank nothing).
	/// </summary>
	public class ImageSettings
	{
		public ImageClipArt ClipArt = ImageClipArt.Blank;
		public Image Image = null;
		public ContentAlignment Alignment = ContentAlignment.MiddleLeft;
		public ContainerImageSize Size = ContainerImageSize.Small;
		/// <summary>Percent, 0 opaque to 100 invisible.</summary>
		public int Transparency = 0;

		internal void Draw(Graphics g, Rectangle r)
		{
			Image image = Image;
			if (image == null && ClipArt == ImageClipArt.Info)
				image = SystemIcons.Information.ToBitmap();
			if (image == null)
				return;
			int side = Math.Min(16, r.Height);
			int x = r.X, y = r.Y + (r.Height - side) / 2;
			if (Alignment == ContentAlignment.BottomRight || Alignment == ContentAlignment.MiddleRight || Alignment == ContentAlignment.TopRight)
				x = r.Right - side;
			if (Alignment == ContentAlignment.BottomRight || Alignment == ContentAlignment.BottomCenter || Alignment == ContentAlignment.BottomLeft)
				y = r.Bottom - side;
			System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
			matrix.Matrix33 = (100 - Transparency) / 100f;
			using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
			{
				attributes.SetColorMatrix(matrix);
				g.DrawImage(image, new Rectangle(x, y, side, side), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}
	}

	public class NicePanel : Panel
	{
		private const int PartHeight = 18;

		private PanelStyle style = new PanelStyle();
		private ImageSettings containerImage = new ImageSettings();
		private ImageSettings headerImage = new ImageSettings();
		private ImageSettings footerImage = new ImageSettings();
		private string headerText = "";
		private string footerText = "";
		private bool footerVisible = true;
		private bool isExpanded = true;
		private int originalHeight = 0;

		public bool CollapseButton;
		public bool ContextMenuButton;
		public bool OriginalFooterVisible;

		public NicePanel()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public PanelStyle Style { get { return style; } }
		public ImageSettings ContainerImage { get { return containerImage; } }
		public ImageSettings HeaderImage { get { return headerImage; } }
		public ImageSettings FooterImage { get { return footerImage; } }

		public string HeaderText
		{
			get { return headerText; }
			set { headerText = value; Invalidate(); }
		}

		public string FooterText
		{
			get { return footerText; }
			set { footerText = value; Invalidate(); }
		}

		public bool FooterVisible
		{
			get { return footerVisible; }
			set { footerVisible = value; Invalidate(); }
		}

		/// <summary>
		/// Height of the panel when expanded; kept while it is collapsed to its header.
		/// </summary>
		public int OriginalHeight
		{
			get { return originalHeight; }
			set { originalHeight = value; }
		}

		public bool IsExpanded
		{
			get { return isExpanded; }
			set
			{
				if (isExpanded == value)
					return;
				isExpanded = value;
				if (!isExpanded)
				{
					originalHeight = Height;
					Height = PartHeight;
				}
				else if (originalHeight > 0)
					Height = originalHeight;
			}
		}

		public override Rectangle DisplayRectangle
		{
			get
			{
				int footer = footerVisible ? PartHeight : 0;
				return new Rectangle(1, PartHeight, Math.Max(0, Width - 2), Math.Max(0, Height - PartHeight - footer - 1));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle header = new Rectangle(0, 0, Width, PartHeight);
			Rectangle body = DisplayRectangle;
			style.ContainerStyle.Fill(g, body);
			containerImage.Draw(g, body);
			PaintPart(g, header, style.HeaderStyle, headerImage, headerText);
			if (footerVisible)
				PaintPart(g, new Rectangle(0, Height - PartHeight, Width, PartHeight), style.FooterStyle, footerImage, footerText);
			using (Pen pen = new Pen(style.ContainerStyle.BorderColor))
				g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}

		private void PaintPart(Graphics g, Rectangle r, HeaderStyle partStyle, ImageSettings image, string text)
		{
			partStyle.Fill(g, r);
			image.Draw(g, new Rectangle(r.X + 2, r.Y, r.Width - 4, r.Height));
			Rectangle textArea = new Rectangle(r.X + 20, r.Y, Math.Max(0, r.Width - 22), r.Height);
			TextRenderer.DrawText(g, text, partStyle.Font, textArea, partStyle.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}
}
