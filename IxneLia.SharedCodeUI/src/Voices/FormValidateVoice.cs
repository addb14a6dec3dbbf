/*
 * Runs a small modal progress dialog that checks a voice id and, when the voice is found, looks up
 * its dictating physician. The caller sets VoiceId before showing the form. Load starts
 * BeginValidateVoice, which uses the voice manager's cached view or else an asynchronous fetch. A
 * found voice leads to BeginValidatePhysician, which fetches the dictating physicians of the
 * voice's trans account. The running request is kept in _arh so Cancel can stop whichever stage is
 * active, and each callback marshals to the UI thread before touching the form. DialogResult
 * carries the outcome: OK with Voice and SuperPhysician set, No for a missing voice or an error,
 * and Cancel when the user cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;


namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// Summary description for FormValidateVoice.
	/// </summary>
	public class FormValidateVoice : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bttnCancel;
		private System.Windows.Forms.PictureBox pictureBoxServerComm ;
		private System.Windows.Forms.Label lblProgressText;
		/// <summary>
		/// Holds the request currently in flight. It is replaced when the physician stage starts,
		/// so bttnCancel_Click reaches the active stage.
		/// </summary>
		private AsynchRequestHandler _arh;

		/// <summary>
		/// When true, a found voice is followed by the physician lookup before the dialog closes
		/// with OK. When false, a found voice closes the dialog with OK at once.
		/// </summary>
		private bool _getPhysicianIfVoiceValid = true ;
		private Voice _voice ;
		private SuperPhysician _superPhysician ;
		/// <summary>
		/// Must be set, through VoiceId or directly, before the form loads. It is the key into the
		/// voice cache and, converted to an integer, the id sent to the server.
		/// BeginValidatePhysician clears it when the trans account cannot be read.
		/// </summary>
		public string _voiceId ;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormValidateVoice()
		{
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormValidateVoice));
			this.bttnCancel = new System.Windows.Forms.Button();
			this.pictureBoxServerComm = new System.Windows.Forms.PictureBox();
			this.lblProgressText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bttnCancel
			// 
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(240, 64);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 3;
			this.bttnCancel.Text = "Cancel";
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			// 
			// pictureBoxServerComm
			// 
			this.pictureBoxServerComm.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxServerComm.Image")));
			this.pictureBoxServerComm.Location = new System.Drawing.Point(16, 16);
			this.pictureBoxServerComm.Name = "pictureBoxServerComm";
			this.pictureBoxServerComm.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxServerComm.TabIndex = 6;
			this.pictureBoxServerComm.TabStop = false;
			// 
			// lblProgressText
			// 
			this.lblProgressText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblProgressText.Location = new System.Drawing.Point(72, 16);
			this.lblProgressText.Name = "lblProgressText";
			this.lblProgressText.Size = new System.Drawing.Size(240, 32);
			this.lblProgressText.TabIndex = 4;
			this.lblProgressText.Text = "Validating Voice...";
			// 
			// FormValidateVoice
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(318, 92);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBoxServerComm);
			this.Controls.Add(this.lblProgressText);
			this.Controls.Add(this.bttnCancel);
			// The title before the border, as in FormTransAccPreferences (Mono would cut the Cancel button).
			this.Text = "Validate Voice";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormValidateVoice";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormValidateVoice_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public Voice Voice
		{
			get
			{
				return _voice ;
			}
		}

		public SuperPhysician SuperPhysician
		{
			get
			{
				return _superPhysician ;
			}
		}

		public string VoiceId
		{
			set
			{
				_voiceId = value ;
			}
		}


		public string ProgressText
		{
			get
			{
				return lblProgressText.Text ;
			}
			set
			{
				lblProgressText.Text = value ;
				// Pumps pending messages so the new text is painted at once, even while the UI
				// thread is busy.
				Application.DoEvents() ;
			}
		}

		public bool EnableCancelBttn
		{
			get
			{
				return bttnCancel.Enabled ;
			}
			set
			{
				bttnCancel.Enabled = value ;
			}
		}



		private void FormValidateVoice_Load(object sender, System.EventArgs e)
		{
			// Cancel stays disabled until there is a request it could cancel; BeginValidateVoice
			// enables it.
			this.EnableCancelBttn = false ;

			this.CenterToScreen() ;

			this.BeginValidateVoice() ;
			Application.DoEvents() ;
		}



#region AsynchRequestHandler - Voice validation not in cache.
		private void BeginValidateVoice()
		{
			// For "123" this becomes 123. If conversion fails it stays -1, and execution continues
			// after the message box.
			int uniqueVoiceId = -1 ;
			try
			{
				uniqueVoiceId = Convert.ToInt32(_voiceId) ;
			}
			catch (Exception ex)
			{
				Log.logEvent("Exception: Invalid Voice Id. " + ex.ToString()) ;
				MessageBox.Show("The Voice Id is not a valid number.  The system was unable to validate the voice.", "Invalid Id", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) ;
			}


			this.EnableCancelBttn = true ;

			// The cache is keyed by the string id, and a hit skips the server round trip.
			SuperVoice superVoice = Managers.VoiceManager.AllView[_voiceId] as SuperVoice ;
			if (superVoice == null)
			{
				superVoice = new SuperVoice() ;
				superVoice.Voice.voiceId = _voiceId.ToString() ;

				// On a cache miss the voice is fetched asynchronously. The outcome arrives in
				// arh_Completed or arh_Failed, possibly on another thread.
				AsynchRequestHandlerGetVoice arh = Managers.VoiceManager.GetVoice(uniqueVoiceId) ;
				arh.Completed	+= new AsynchRequestHandler.CompletedEventHandler(arh_Completed);
				arh.Failed		+= new AsynchRequestHandler.FailedEventHandler(arh_Failed);
				_arh = arh ;

				arh.Begin() ;
			}
			else
			{
				_voice = superVoice.Voice ;

				if (_getPhysicianIfVoiceValid)
				{
					// On a modal form, any DialogResult other than None closes it, so None keeps
					// the dialog open while the physician request runs.
					this.DialogResult = DialogResult.None ;
					BeginValidatePhysician() ;
				}
				else
				{
					this.DialogResult = DialogResult.OK ;
				}
			}
		}

		// ********* return from Managers.VoiceManager.GetVoice ***********
		private delegate void arh_CompletedDel(object sender, EventArgs e);
		private void arh_Completed(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Invoke re-enters this method on the UI thread and waits for it, because controls
				// and DialogResult may only be touched there.
				arh_CompletedDel del = new arh_CompletedDel (arh_Completed);
				this.Invoke(del, new object[] {sender, e});
			}
			else
			{
				try
				{
					// The voice request is finished, so the button has nothing to cancel until the
					// physician stage enables it again.
					this.EnableCancelBttn = false ;

					AsynchRequestHandlerGetVoice arh = (AsynchRequestHandlerGetVoice)sender ;
					if (arh.IsCancelled)
					{
						this.DialogResult = DialogResult.Cancel ;
					} 
					else
					{
						SuperVoice superVoice = arh.Result ;
						if (superVoice == null)
						{
							// A null result means the voice was not found, which is reported as
							// No.
							this.DialogResult = DialogResult.No ;
						}
						else
						{
							_voice = superVoice.Voice ;

							if (_getPhysicianIfVoiceValid)
							{
								this.DialogResult = DialogResult.None ;
								BeginValidatePhysician() ;
							}
							else
							{
								this.DialogResult = DialogResult.OK ;
							}
						}
					}
				}
				catch (Exception ex)
				{
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this) ;
					this.DialogResult = DialogResult.No ;
				}
			}
		}


		private delegate void arh_FailedDel(object sender, EventArgs e);
		private void arh_Failed(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arh_FailedDel del = new arh_FailedDel (arh_Failed);
				this.Invoke(del, new object[] {sender, e});
			}
			else
			{
				try
				{
					this.EnableCancelBttn = false ;

					AsynchRequestHandlerGetVoice arh = (AsynchRequestHandlerGetVoice)sender ;
					Exception ex = arh.Exception ;
					if (ex != null)
					{
						// Security and data errors count as an invalid voice and close quietly
						// with No. Any other exception is rethrown into the catch below, which
						// shows it before closing with No.
						if (ex is IxneLia.SharedCodeCS.Util.SecurityException || ex is IxneLia.SharedCodeCS.Util.DataException)
						{
							this.DialogResult = DialogResult.No ;
						}
						else
						{
							throw ex ;
						}
					}

				}
				catch (Exception e2)
				{
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", e2.Message, e2, this) ;
					this.DialogResult = DialogResult.No ;
				}
			}
		}


#endregion AsynchRequestHandler - Voice validation not in cache.










#region AsynchRequestHandler - Get Physicians
		/// <summary>
		/// Gets the physicians of the voice's account
		/// </summary>
		private void BeginValidatePhysician()
		{
			this.EnableCancelBttn = true ;
			Application.DoEvents();
			SuperTransAccount transAccount = null;
			try
			{
				// If reading the voice's trans account fails, validation ends with No and no error
				// is shown.
				transAccount = Managers.TransAccountManager.GetTransAccount(_voice.transAccount);
			}
			catch (Exception)
			{
			    _voiceId = null;
			    this.DialogResult = DialogResult.No;
				return;
			}

			// Loads the account's dictating physicians in the background. Replacing _arh lets
			// Cancel stop this request instead of the finished voice request.
			AsynchRequestHandler arh = transAccount.DictatingPhysicians.GetList();
			arh.Completed	+= new AsynchRequestHandler.CompletedEventHandler(arhGetPhysician_Completed);
			arh.Failed		+= new AsynchRequestHandler.FailedEventHandler(arhGetPhysician_Failed);
			_arh = arh;
			arh.Begin();
		}

		/// <summary>
		/// Handle Cancel button click event
		/// </summary>
		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			if (_arh != null)
			{
				// Both handlers check IsCancelled and close the dialog with Cancel.
				_arh.Cancel();
			}
		}

		/// <summary>
		/// Callback function for AsynchRequestHandlerGetPhysician which loads physicians by TransACcount
		/// </summary>
		private delegate void arhGetPhysician_CompletedDel(object sender, EventArgs e);
		private void arhGetPhysician_Completed(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhGetPhysician_CompletedDel del = new arhGetPhysician_CompletedDel(arhGetPhysician_Completed);
				this.Invoke(del, new object[] {sender, e});
			}
			else
			{
				try
				{
					AsynchRequestHandlerGetPhysicians arh = (AsynchRequestHandlerGetPhysicians)sender;
					if (arh.IsCancelled)
					{
						this.DialogResult = DialogResult.Cancel;
					}
					else
					{
						string dictatingPhysicianId = _voice.dictatingPhysician.id;
						// The list is keyed by physician id. The as cast leaves _superPhysician
						// null if the entry is not a SuperPhysician, and the dialog still closes
						// with OK.
						_superPhysician = arh.Result[dictatingPhysicianId] as SuperPhysician;
						this.DialogResult = DialogResult.OK;
					}
				}
				catch (Exception ex)
				{
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
					this.DialogResult = DialogResult.No;
				}
			}
		}

		/// <summary>
		/// Failut callback method (if there was an exception in the back-end thread)
		/// </summary>
		private delegate void arhGetPhysician_FailedDel(object sender, EventArgs e);
		private void arhGetPhysician_Failed(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhGetPhysician_FailedDel del = new arhGetPhysician_FailedDel(arhGetPhysician_Failed);
				this.Invoke(del, new object[] {sender, e});
			}
			else
			{
				try
				{
					AsynchRequestHandlerGetPhysicians arh = (AsynchRequestHandlerGetPhysicians)sender;
					// The back-end exception is shown to the user, and the dialog closes with No.
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", arh.Exception.Message, arh.Exception, this);
					this.DialogResult = DialogResult.No;
				}
				catch (Exception ex)
				{
					// If showing the error fails, that failure is reported here and DialogResult
					// is left unchanged.
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				}
			}
		}
#endregion AsynchRequestHandler - Get Physicians

	}
}
