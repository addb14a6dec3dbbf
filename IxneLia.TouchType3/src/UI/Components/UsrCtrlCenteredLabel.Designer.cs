namespace IxneLia.TouchType3.UI.Components
{
	public class UsrCtrlCenteredLabel : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Label labelMainText;
		private System.ComponentModel.Container components = null;

		public UsrCtrlCenteredLabel()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.labelMainText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMainText
            // 
            this.labelMainText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMainText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainText.Location = new System.Drawing.Point(8, 8);
            this.labelMainText.Name = "labelMainText";
            this.labelMainText.Size = new System.Drawing.Size(170, 154);
            this.labelMainText.TabIndex = 0;
            this.labelMainText.Text = "Text Here";
            this.labelMainText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UsrCtrlCenteredLabel
            // 
            this.Controls.Add(this.labelMainText);
            this.Name = "UsrCtrlCenteredLabel";
            this.Size = new System.Drawing.Size(184, 168);
            this.ResumeLayout(false);

        }
	}
}
