using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCode2;
namespace IxneLia.SharedCodeUI.Components
{
	/// <summary>
	/// UsrCtrlServerProgress - For IxneLia UIs.
	///  When the client is downloading something, and it doens't knwo koiw long, this control can be used to display a status label.
	/// </summary>
	public class UsrCtrlServerProgressForDialog : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panelStatusContainer;
		private System.Windows.Forms.Label lblTopDivider;
		private System.Windows.Forms.Label lblStatusText;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button cmdCancelLoad;
		/// <summary>
		/// Defaults to true, so one click disables the button unless a caller turns this off.
		/// </summary>
		private bool _disableCancelAfterClick = true;
		private System.Windows.Forms.Button bttnCancel;
		
		public delegate void CancelPressedEventHandler(object sender, EventArgs e);
		public event CancelPressedEventHandler CancelPressed;

		private System.ComponentModel.Container components = null;
	
		public UsrCtrlServerProgressForDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UsrCtrlServerProgressForDialog));
			this.panelStatusContainer = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTopDivider = new System.Windows.Forms.Label();
			this.lblStatusText = new System.Windows.Forms.Label();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.cmdCancelLoad = new System.Windows.Forms.Button();
			this.panelStatusContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStatusContainer
			// 
			this.panelStatusContainer.BackColor = System.Drawing.SystemColors.Window;
			this.panelStatusContainer.Controls.Add(this.pictureBox1);
			this.panelStatusContainer.Controls.Add(this.lblTopDivider);
			this.panelStatusContainer.Controls.Add(this.lblStatusText);
			this.panelStatusContainer.Controls.Add(this.bttnCancel);
			this.panelStatusContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStatusContainer.Location = new System.Drawing.Point(0, 0);
			this.panelStatusContainer.Name = "panelStatusContainer";
			this.panelStatusContainer.Size = new System.Drawing.Size(432, 40);
			this.panelStatusContainer.TabIndex = 45;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 24);
			this.pictureBox1.TabIndex = 46;
			this.pictureBox1.TabStop = false;
			// 
			// lblTopDivider
			// 
			this.lblTopDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTopDivider.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblTopDivider.Location = new System.Drawing.Point(0, 38);
			this.lblTopDivider.Name = "lblTopDivider";
			this.lblTopDivider.Size = new System.Drawing.Size(432, 2);
			this.lblTopDivider.TabIndex = 45;
			this.lblTopDivider.Text = "Label1";
			// 
			// lblStatusText
			// 
			this.lblStatusText.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.lblStatusText.Location = new System.Drawing.Point(52, 12);
			this.lblStatusText.Name = "lblStatusText";
			this.lblStatusText.Size = new System.Drawing.Size(288, 20);
			this.lblStatusText.TabIndex = 43;
			this.lblStatusText.Text = "Status Text Here";
			// 
			// bttnCancel
			// 
			this.bttnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.bttnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(348, 8);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 47;
			this.bttnCancel.Text = "Cancel";
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			// 
			// cmdCancelLoad
			// 
			this.cmdCancelLoad.Location = new System.Drawing.Point(0, 0);
			this.cmdCancelLoad.Name = "cmdCancelLoad";
			this.cmdCancelLoad.TabIndex = 0;
			// 
			// UsrCtrlServerProgressForDialog
			// 
			this.Controls.Add(this.panelStatusContainer);
			this.Name = "UsrCtrlServerProgressForDialog";
			this.Size = new System.Drawing.Size(432, 40);
			this.panelStatusContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public string StatusText
		{
			get
			{
				return lblStatusText.Text;
			}

			set
			{
				// Each assignment is logged before the label changes, even when the text is
				// unchanged.
				Log.logEvent(value);
				lblStatusText.Text = value;
			}
		}

		/// <summary>
		/// When the cancel button is clicked, we can either disable the button, or leave the cancel button enabled.
		/// Therefore there is the ability to change the default behavior of this control below.
		/// </summary>
		public bool DisableCancelAfterClick
		{
			get
			{
				return this._disableCancelAfterClick;
			}

			set
			{
				this._disableCancelAfterClick = value;
			}
		}

		/// <summary>
		/// This object corresponds to the object that handles the download, and that has the .Cancel() method.
		/// </summary>
		private AsynchRequestHandler _arh;
		/// <summary>
		/// May be left null; the cancel click then skips the Cancel call.
		/// </summary>
		public AsynchRequestHandler AsyncRequestHdlr
		{
			get
			{
				return this._arh;
			}

			set
			{
				this._arh = value;
			}
		}

		/// <summary>
		/// Simple wrapper for the cancel button
		/// </summary>
		public bool CancelEnabled
		{
			get
			{
				return bttnCancel.Enabled;
			}

			set
			{
				bttnCancel.Enabled = value;
			}
		}

		/// <summary>
		/// Simple wrapper for the cancel button.
		/// </summary>
		public Button CancelSearchButton
		{
			get
			{
				return bttnCancel;
			}
		}

		#region Internal Event Handling
		/// <summary>
		/// When the cancel button is clicked, we can either disable the button, or leave the cancel button enabled.
		/// Therefore there is the ability to change the default behavior of this control below.
		/// </summary>
		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			// When this flag is false, each further click cancels the handler again and raises
			// CancelPressed again.
			if( _disableCancelAfterClick )
			{
				bttnCancel.Enabled = false;
			}
			
			// Written straight to the label rather than through StatusText, so "Canceling..." is
			// never logged.
			lblStatusText.Text	=	"Canceling...";
			
			// With no handler assigned, only the label changes; listeners are still notified.
			if( _arh != null )
			{
				this._arh.Cancel();
			}
			
			// Raised last, so listeners see the button state and label text already updated and
			// the request already told to cancel.
			OnCancelPressed(EventArgs.Empty);
	}

	protected virtual void OnCancelPressed(EventArgs e)
	{
		if (CancelPressed != null)
			CancelPressed(this, e);
	}
	#endregion 
	}
}
