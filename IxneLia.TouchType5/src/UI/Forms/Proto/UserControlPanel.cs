/*
 * Base control that puts a grid, supplied by a subclass, inside a header-styled NicePanel, and
 * anchors both so they stretch with the control. Subclasses pass the grid, the header text and the
 * grid's control name to the protected constructor. The constructor stores the grid before calling
 * InitializeComponent, because that method adds the grid to the panel and lays it out.
 */
namespace IxneLia.TouchType5.UI.Forms.Proto
{
    using System;
    /// <summary>
    /// A voice list in a NicePanel under its header: the frame the prototype's four panels share.
    /// </summary>
    public class UserControlPanel : System.Windows.Forms.UserControl
    {
        private PureComponents.NicePanel.NicePanel nicePanel1;
        private System.Windows.Forms.Control grid;

        protected UserControlPanel(System.Windows.Forms.Control grid, string headerText, string name)
        {
        	this.grid = grid;

            // This call is required by the Windows.Forms Designer.
            InitializeComponent(headerText, name);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(string headerText, string name)
        {
            this.nicePanel1 = new PureComponents.NicePanel.NicePanel();
            this.nicePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nicePanel1
            // 
            this.nicePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nicePanel1.BackColor = System.Drawing.Color.Transparent;
            this.nicePanel1.CollapseButton = false;
            this.nicePanel1.ContainerImage.Alignment = System.Drawing.ContentAlignment.BottomRight;
            this.nicePanel1.ContainerImage.ClipArt = PureComponents.NicePanel.ImageClipArt.Blank;
            this.nicePanel1.ContainerImage.Image = null;
            this.nicePanel1.ContainerImage.Size = PureComponents.NicePanel.ContainerImageSize.Small;
            this.nicePanel1.ContainerImage.Transparency = 50;
            this.nicePanel1.ContextMenuButton = false;
            this.nicePanel1.Controls.Add(this.grid);
            this.nicePanel1.FooterImage.ClipArt = PureComponents.NicePanel.ImageClipArt.Blank;
            this.nicePanel1.FooterImage.Image = null;
            this.nicePanel1.FooterText = "PureComponents NicePanel for .NET WinForms V1.0.";
            this.nicePanel1.FooterVisible = false;
            this.nicePanel1.ForeColor = System.Drawing.Color.Black;
            this.nicePanel1.HeaderImage.ClipArt = PureComponents.NicePanel.ImageClipArt.Info;
            this.nicePanel1.HeaderImage.Image = null;
            this.nicePanel1.HeaderText = headerText;
            this.nicePanel1.IsExpanded = true;
            this.nicePanel1.Location = new System.Drawing.Point(3, 3);
            this.nicePanel1.Name = "nicePanel1";
            this.nicePanel1.OriginalFooterVisible = false;
            this.nicePanel1.OriginalHeight = 0;
            this.nicePanel1.Size = new System.Drawing.Size(534, 339);
            this.nicePanel1.Style.ContainerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(142)), ((System.Byte)(179)), ((System.Byte)(231)));
            this.nicePanel1.Style.ContainerStyle.BaseColor = System.Drawing.Color.Transparent;
            this.nicePanel1.Style.ContainerStyle.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(45)), ((System.Byte)(150)));
            this.nicePanel1.Style.ContainerStyle.BorderStyle = PureComponents.NicePanel.BorderStyle.Solid;
            this.nicePanel1.Style.ContainerStyle.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
            this.nicePanel1.Style.ContainerStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(217)), ((System.Byte)(232)), ((System.Byte)(252)));
            this.nicePanel1.Style.ContainerStyle.FillStyle = PureComponents.NicePanel.FillStyle.Rectangle;
            this.nicePanel1.Style.ContainerStyle.FlashItemBackColor = System.Drawing.Color.Red;
            this.nicePanel1.Style.ContainerStyle.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.nicePanel1.Style.ContainerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nicePanel1.Style.ContainerStyle.ForeColor = System.Drawing.Color.Black;
            this.nicePanel1.Style.ContainerStyle.Shape = PureComponents.NicePanel.Shape.Rounded;
            this.nicePanel1.Style.FooterStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
            this.nicePanel1.Style.FooterStyle.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
            this.nicePanel1.Style.FooterStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
            this.nicePanel1.Style.FooterStyle.FillStyle = PureComponents.NicePanel.FillStyle.FadeBottom;
            this.nicePanel1.Style.FooterStyle.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
            this.nicePanel1.Style.FooterStyle.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
            this.nicePanel1.Style.FooterStyle.FlashForeColor = System.Drawing.Color.White;
            this.nicePanel1.Style.FooterStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nicePanel1.Style.FooterStyle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
            this.nicePanel1.Style.FooterStyle.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
            this.nicePanel1.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
            this.nicePanel1.Style.HeaderStyle.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
            this.nicePanel1.Style.HeaderStyle.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
            this.nicePanel1.Style.HeaderStyle.FillStyle = PureComponents.NicePanel.FillStyle.FadeTop;
            this.nicePanel1.Style.HeaderStyle.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
            this.nicePanel1.Style.HeaderStyle.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
            this.nicePanel1.Style.HeaderStyle.FlashForeColor = System.Drawing.Color.White;
            this.nicePanel1.Style.HeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.nicePanel1.Style.HeaderStyle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(230)), ((System.Byte)(251)));
            this.nicePanel1.Style.HeaderStyle.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
            this.nicePanel1.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.Location = new System.Drawing.Point(6, 21);
            this.grid.Name = name;
            this.grid.Size = new System.Drawing.Size(522, 312);
            this.grid.TabIndex = 0;
            // 
            // UserControlPanel
            // 
            this.Controls.Add(this.nicePanel1);
            this.Name = GetType().Name;
            this.Size = new System.Drawing.Size(542, 344);
            this.nicePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
