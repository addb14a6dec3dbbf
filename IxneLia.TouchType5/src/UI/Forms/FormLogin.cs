/*
 * Collects a username and password and signs the user in to the server without freezing the
 * window, closing with DialogResult.OK when the sign-in counts as successful. The constructor
 * pre-fills the boxes from autologon.txt in the program folder, or else from the last saved
 * username, and puts the cursor in the first empty box. Login checks the form, starts an
 * asynchronous authenticate request, shows a progress form and disables the inputs. The request's
 * Completed or Failed event is passed back to the UI thread, where the result is recorded, the
 * progress form closed and the inputs enabled again. The caller reads AuthenticationSuccessfull
 * and AuthenticationResult after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;

namespace IxneLia.TouchType5.UI.Forms
{
    public class FormLogin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Interval is 3000 ms. SynchronizingObject is set to the form, so Elapsed runs on the UI
        /// thread, where the handler marks the sign-in successful and closes the dialog with OK.
        /// </summary>
        private System.Timers.Timer timerGoToFormMain;
        private System.Windows.Forms.Panel panelWorkArea;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.Button bttnExit;
        private System.Windows.Forms.Button bttnLogin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Stays false until a completed request or the timer sets it; the caller reads it through
        /// AuthenticationSuccessfull once the dialog has closed.
        /// </summary>
        private bool _authenticationSuccessfull = false;
        private int _authenticationResult = 0;

        /// <summary>
        /// Replaced by a new progress form for each sign-in attempt in ShowDownloadProgressForm;
        /// the completion handlers close whichever instance is current.
        /// </summary>
        private FormServerCommProgress _serverCommProgressForm = new FormServerCommProgress();

        public FormLogin()
        {
            InitializeComponent();

            try
            {
                // The file is read as an INI file from the program's base directory, using the
                // "login" section.
                IxneLia.SharedCode.IniFile ini = new IxneLia.SharedCode.IniFile();
                ini.filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autologon.txt");

                string username = ini.getIniParameter("login", "username");
                string password = ini.getIniParameter("login", "password");

                // A null username means the file has no entry, so the last username saved in
                // TouchType5Options is used instead.
                if (username != null)
                    this.txtUsername.Text = username;
                else
                    this.txtUsername.Text = TouchType5Options.LastUserName;
                // With no password entry the box keeps the empty text the designer set.
                if (password != null)
                    this.txtPassword.Text = password;

                this.FocusFirstEmptyTextbox();
            }
            catch (Exception exc)
            {
                // Any error while reading the file is only logged, and the form still opens with
                // whatever was filled in before the error.
                Log.logEvent(exc.ToString());
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormLogin));
            this.timerGoToFormMain = new System.Timers.Timer();
            this.panelWorkArea = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bttnExit = new System.Windows.Forms.Button();
            this.bttnLogin = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.timerGoToFormMain)).BeginInit();
            this.panelWorkArea.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerGoToFormMain
            // 
            this.timerGoToFormMain.Interval = 3000;
            this.timerGoToFormMain.SynchronizingObject = this;
            this.timerGoToFormMain.Elapsed += new System.Timers.ElapsedEventHandler(this.timerGoToFormMain_Elapsed);
            // 
            // panelWorkArea
            // 
            this.panelWorkArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.panelWorkArea.Controls.Add(this.txtPassword);
            this.panelWorkArea.Controls.Add(this.label3);
            this.panelWorkArea.Controls.Add(this.txtUsername);
            this.panelWorkArea.Controls.Add(this.label2);
            this.panelWorkArea.Controls.Add(this.panelMessage);
            this.panelWorkArea.Controls.Add(this.panelTop);
            this.panelWorkArea.Location = new System.Drawing.Point(0, 0);
            this.panelWorkArea.Name = "panelWorkArea";
            this.panelWorkArea.Size = new System.Drawing.Size(308, 140);
            this.panelWorkArea.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(116, 104);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(136, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(44, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Password:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(116, 72);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(136, 20);
            this.txtUsername.TabIndex = 3;
            this.txtUsername.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(44, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Username:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelMessage
            // 
            this.panelMessage.BackColor = System.Drawing.SystemColors.Info;
            this.panelMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMessage.Location = new System.Drawing.Point(0, 52);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Size = new System.Drawing.Size(308, 8);
            this.panelMessage.TabIndex = 1;
            this.panelMessage.Visible = false;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(308, 52);
            this.panelTop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "TouchType 5";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bttnExit
            // 
            this.bttnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnExit.Location = new System.Drawing.Point(226, 152);
            this.bttnExit.Name = "bttnExit";
            this.bttnExit.TabIndex = 2;
            this.bttnExit.Text = "E&xit";
            this.bttnExit.Click += new System.EventHandler(this.bttnExit_Click);
            // 
            // bttnLogin
            // 
            this.bttnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnLogin.Location = new System.Drawing.Point(144, 152);
            this.bttnLogin.Name = "bttnLogin";
            this.bttnLogin.TabIndex = 1;
            this.bttnLogin.Text = "&Login";
            this.bttnLogin.Click += new System.EventHandler(this.bttnLogin_Click);
            // 
            // FormLogin
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(306, 180);
            this.Controls.Add(this.bttnLogin);
            this.Controls.Add(this.bttnExit);
            this.Controls.Add(this.panelWorkArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.Text = "IxneLia TouchType 5";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timerGoToFormMain)).EndInit();
            this.panelWorkArea.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Properties

        public bool AuthenticationSuccessfull
        {
            get { return _authenticationSuccessfull; }
        }

        /// <summary>
        /// The server's answer to the sign-in: the user's id, -101 when the user is known but must
        /// change the password before going on.
        /// </summary>
        public int AuthenticationResult
        {
            get { return _authenticationResult; }
        }

        public string Username
        {
            get { return this.txtUsername.Text; }
        }

        public string Password
        {
            get { return this.txtPassword.Text; }
        }

        /// <summary>
        /// Turns off both boxes and both buttons while a request runs, so the user cannot start a
        /// second request or exit in the middle of one.
        /// </summary>
        private bool UIEnabled
        {
            set
            {
                this.panelWorkArea.Enabled = value;
                this.bttnLogin.Enabled = value;
                this.bttnExit.Enabled = value;
            }
        }

        #endregion

        /// <summary>
        /// Once a username is filled in, the cursor goes straight to the password box, so a
        /// returning user only has to type the password.
        /// </summary>
        private void FocusFirstEmptyTextbox()
        {
            if (txtUsername.Text == "")
            {
                this.txtUsername.Select();
                this.txtUsername.Focus();
            }
            else
            {
                this.txtPassword.Select();
                this.txtPassword.Focus();
            }
        }

        private void FormLogin_Load(object sender, System.EventArgs e)
        {
            this.CenterToScreen();
            // Pressing Enter anywhere in the form now acts as a click on Login.
            this.AcceptButton = this.bttnLogin;
        }

        private void timerGoToFormMain_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.timerGoToFormMain.Stop();
            this.timerGoToFormMain.Enabled = false;
            this._authenticationSuccessfull = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bttnExit_Click(object sender, System.EventArgs e)
        {
            ExitApp();
        }
        private void bttnLogin_Click(object sender, System.EventArgs e)
        {
            BeginAuthenticate();
        }

        /// <summary>
        /// Only the username is required; an empty password is still sent to the server.
        /// </summary>
        private bool FormIsValid()
        {
            bool returnValue = true;
            if (txtUsername.Text == "")
            {
                MessageBox.Show("Please Enter a Username.");
                return false;
            }
            else
                return returnValue;
        }

        /// <summary>
        /// The progress form belongs to this form and listens to the request handler's events. Its
        /// cancel button lets the user stop the request; the request then completes as cancelled.
        /// </summary>
        private void ShowDownloadProgressForm(string initialText, AsynchRequestHandler arh, FormServerCommProgress.ServerIconType serverIcon)
        {
            this._serverCommProgressForm = new FormServerCommProgress();
            this._serverCommProgressForm.Owner = this;
            this._serverCommProgressForm.AsyncRequestHdlr = arh;
            this._serverCommProgressForm.SubscribeToArhEvents();
            this._serverCommProgressForm.ProgressText = "Authenticating User...";
            this._serverCommProgressForm.EnableCancelBttn = true;
            this._serverCommProgressForm.ServerIcon = serverIcon;
            this._serverCommProgressForm.Show();
        }

        private void SetServerCommProgressText(string text)
        {
            this._serverCommProgressForm.ProgressText = text;
        }

        private void BeginAuthenticate()
        {
            if (FormIsValid())
            {
                // The handlers are attached before Begin, so a request that finishes quickly
                // cannot raise its event before anyone is listening. The progress form appears and
                // the inputs are disabled before the request starts.
                AsynchRequestHandlerAuthenticate arhAuthenticate = Managers.AuthenticateAsynch(Username, Password);
                arhAuthenticate.Completed += new AsynchRequestHandler.CompletedEventHandler(arhAuthenticate_Completed);
                arhAuthenticate.Failed += new AsynchRequestHandler.FailedEventHandler(arhAuthenticate_Failed);

                ShowDownloadProgressForm("Authenticating...", arhAuthenticate, FormServerCommProgress.ServerIconType.get);
                UIEnabled = false;
                arhAuthenticate.Begin();
            }
        }

        private delegate void arhAuthenticate_CompletedDel(object sender, EventArgs e);

        private void arhAuthenticate_Completed(System.Object sender, System.EventArgs e)
        {
            // The handler's events may arrive on a worker thread. Invoke calls the same method
            // again on the UI thread and waits for it, so controls are only touched on that
            // thread.
            if (this.InvokeRequired)
            {
                arhAuthenticate_CompletedDel del = new arhAuthenticate_CompletedDel(this.arhAuthenticate_Completed);
                this.Invoke(del, new object[2] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerAuthenticate arh = (AsynchRequestHandlerAuthenticate)sender;

                    // -101 counts as a sign-in: the caller sends the user through the password
                    // change before the main window.
                    this._authenticationResult = arh.AuthenticationResult;
                    this._authenticationSuccessfull = arh.Result || arh.AuthenticationResult == -101;
                    // For a cancelled request the progress form still closes, but no message
                    // appears and the dialog stays open; the finally block enables the inputs
                    // again.
                    if (this._serverCommProgressForm != null)
                        this._serverCommProgressForm.Close();
                    if (arh.IsCancelled == false)
                    {
                        if (_authenticationSuccessfull)
                        {
                            TouchType5Options.LastUserName = Username;
                            DisplayError.LoggedInUser = Username;
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("The username and/or password combination is/are invalid.  Please try again.");
                            // Clearing the password makes FocusFirstEmptyTextbox, called in
                            // finally, move the cursor to the password box for the next try.
                            this.txtPassword.Text = "";
                        }
                    }
                }
                catch (Exception exc)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error",
                        exc.Message, exc, this.ParentForm);
                }
                finally
                {
                    // Runs on every path: success, bad credentials, cancel, or an error in the
                    // lines above.
                    this.UIEnabled = true;
                    this.FocusFirstEmptyTextbox();
                }
            }
        }

        private delegate void arhAuthenticate_FailedDel(object sender, EventArgs e);

        /// <summary>
        /// Reports the handler's own exception. The dialog stays open with both boxes unchanged,
        /// and the inputs are enabled again so the user can retry.
        /// </summary>
        private void arhAuthenticate_Failed(System.Object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                arhAuthenticate_FailedDel del = new arhAuthenticate_FailedDel(this.arhAuthenticate_Failed);
                this.Invoke(del, new object[2] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerAuthenticate arh = (AsynchRequestHandlerAuthenticate)sender;

                    if (this._serverCommProgressForm != null)
                        this._serverCommProgressForm.Close();
                    DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion,
                        "Unexpected Error", arh.Exception.Message, arh.Exception, this);
                }
                catch (Exception exc)
                {
                    DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion,
                        "Unexpected Error", exc.Message, exc, this);
                }
                finally
                {
                    this.UIEnabled = true;
                }
            }
        }

        /// <summary>
        /// Blocking sign-in: Managers.Authenticate runs on the UI thread, and the window does not
        /// respond until it returns. It uses only the boolean result and leaves
        /// AuthenticationResult unchanged.
        /// </summary>
        private void BeginLogin()
        {
            if (FormIsValid())
            {
                try
                {
                    _authenticationSuccessfull = Managers.Authenticate(Username, Password);
                    if (_authenticationSuccessfull)
                    {
                        TouchType5Options.LastUserName = Username;
                        DisplayError.LoggedInUser = Username;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("The username and/or password combination is/are invalid.  Please try again.");
                        this.txtPassword.Text = "";
                        this.txtPassword.Focus();
                    }
                }
                catch (Exception exc)
                {
                    // Any exception is shown in full in a message box, and the dialog stays open.
                    MessageBox.Show("Unable to Login: " + exc.ToString());
                }
            }
        }

        private void ExitApp()
        {
            // Ends the whole application instead of just closing the dialog with a result for the
            // caller.
            Application.Exit();
        }
    }
}
