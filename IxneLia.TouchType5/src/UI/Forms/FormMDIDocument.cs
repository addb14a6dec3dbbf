/*
 * Hosts user controls for one tree node inside an MDI child window and keeps the parent FormMain's
 * merged menus in step with them. Titles set through the properties lose a trailing " (n)" count
 * before they reach the window caption. The long title goes to the top bar and to the toolbar
 * location label. Adding a control, activating the window and closing it each recompute which
 * merged menu FormMain shows (Voice, Report or none), based on the interfaces the first hosted
 * control implements. On close, unless FormMain keeps children open, the form detaches itself from
 * the tag items of its current and owner nodes and destroys its hosted controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.Editors;
using IxneLia.SharedCodeCS.Entity;
using System.Collections.Generic;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.TouchType5.UI.Forms
{
	public class FormMDIDocument : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private string _originalText;
		private string _shortTitle;
		private string _longTitle;
		private Xceed.Editors.WinPanel winPanelTopBar;
		private System.Windows.Forms.Label labelTopBar;
		/// <summary>
		/// Tree node this document belongs to; on closing, its SmartNodeTagItem is told to drop its
		/// reference to this document.
		/// </summary>
		private Node _ownerNode = null;
		private SmartToolBar smartToolBarDoc;
		private LabelTool labelToolLocation;
		protected System.Windows.Forms.Panel panelWorkArea;
		/// <summary>
		/// Node currently shown in this document; it is released on closing in the same way as the
		/// owner node.
		/// </summary>
		private Node _currentNode = null;
        
        #region Constructors

        public FormMDIDocument()
		{
			InitializeComponent();
			// Load is hooked up in InitializeComponent. These three are wired here so that
			// activation refreshes menus and focus, entering selects the work panel, and closing
			// can be cancelled or can clean up.
			this.Activated +=new EventHandler(this.FormMDIDocument_Activated);
			this.Enter +=new EventHandler(this.FormMDIDocument_Enter);
			this.Closing +=new System.ComponentModel.CancelEventHandler(FormMDIDocument_Closing);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.winPanelTopBar = new Xceed.Editors.WinPanel();
            this.labelTopBar = new System.Windows.Forms.Label();
            this.smartToolBarDoc = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.labelToolLocation = new Xceed.SmartUI.Controls.ToolBar.LabelTool("node location \\ node location");
            this.panelWorkArea = new System.Windows.Forms.Panel();
            this.winPanelTopBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBarDoc)).BeginInit();
            this.SuspendLayout();
            // 
            // winPanelTopBar
            // 
            this.winPanelTopBar.Controls.Add(this.labelTopBar);
            this.winPanelTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanelTopBar.Location = new System.Drawing.Point(0, 0);
            this.winPanelTopBar.Name = "winPanelTopBar";
            this.winPanelTopBar.Size = new System.Drawing.Size(352, 24);
            this.winPanelTopBar.TabIndex = 0;
            this.winPanelTopBar.UIStyle = Xceed.UI.UIStyle.Office2007;
            this.winPanelTopBar.Visible = false;
            // 
            // labelTopBar
            // 
            this.labelTopBar.BackColor = System.Drawing.SystemColors.Info;
            this.labelTopBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTopBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopBar.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTopBar.Location = new System.Drawing.Point(0, 0);
            this.labelTopBar.Name = "labelTopBar";
            this.labelTopBar.Size = new System.Drawing.Size(352, 24);
            this.labelTopBar.TabIndex = 0;
            this.labelTopBar.Text = "label";
            this.labelTopBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // smartToolBarDoc
            // 
            this.smartToolBarDoc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.smartToolBarDoc.Items.AddRange(new object[] {
            this.labelToolLocation});
            this.smartToolBarDoc.Location = new System.Drawing.Point(0, 24);
            this.smartToolBarDoc.Name = "smartToolBarDoc";
            this.smartToolBarDoc.Size = new System.Drawing.Size(352, 26);
            this.smartToolBarDoc.TabIndex = 2;
            this.smartToolBarDoc.Text = "smartToolBarDoc";
            this.smartToolBarDoc.Visible = false;
            // 
            // labelToolLocation
            // 
            this.labelToolLocation.Text = "node location \\ node location";
            // 
            // panelWorkArea
            // 
            this.panelWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkArea.Location = new System.Drawing.Point(0, 50);
            this.panelWorkArea.Name = "panelWorkArea";
            this.panelWorkArea.Size = new System.Drawing.Size(352, 196);
            this.panelWorkArea.TabIndex = 3;
            // 
            // FormMDIDocument
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(352, 246);
            this.Controls.Add(this.panelWorkArea);
            this.Controls.Add(this.smartToolBarDoc);
            this.Controls.Add(this.winPanelTopBar);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormMDIDocument";
            this.Text = "This is a Grid, Panel, etc";
            this.Load += new System.EventHandler(this.FormMDIDocument_Load);
            this.winPanelTopBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBarDoc)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        #region Public Properties

        public string OriginalText
		{
			get	{ return _originalText; }
			set {
				_originalText = value;			
				// Cuts a trailing count such as "Pool (12)" down to "Pool". The check n > 0 leaves
				// a " (" at the very start of the text alone. Unlike ShortTitle, the stored field
				// holds the cut value.
				int n = _originalText.IndexOf(" (");
				if(n > 0)
					_originalText = _originalText.Substring(0, n);
				this.Text = _originalText;
			}
		}

        public string ShortTitle
		{
			get { return _shortTitle; }
			set {
				_shortTitle = value;	
				// The field keeps the full value, e.g. "Pool (12)", while the caption gets only
				// "Pool".
				int n = value.IndexOf(" (");
				if (n > 0)
					value = value.Substring(0, n);
				this.Text = value;
			}
		}

        public string LongTitle
		{
			get { return _longTitle; }
			set {
				_longTitle = value;	
				// The same text goes to both the top bar label and the toolbar location label,
				// although both of their containers start hidden.
				this.labelTopBar.Text = value;
				this.labelToolLocation.Text = value;
			}
		}
		
		public bool ShowTopBar
		{
			get { return this.winPanelTopBar.Visible; }
			set { this.winPanelTopBar.Visible = value;	}
		}
		
		public System.Windows.Forms.Control MainControl
		{
			get 
			{ 
				System.Windows.Forms.Control ctrlRet = null;
				// Only the first control in the work panel counts. With an empty panel the result
				// is null, which RefreshMainMenu treats as no container and maps to
				// MergeMenuDataType.None.
				if(this.panelWorkArea.Controls.Count > 0)
					ctrlRet = (System.Windows.Forms.Control) panelWorkArea.Controls[0];
				return ctrlRet;
			}
		}

        public Node OwnerNode
		{
			get { return _ownerNode; }
			set { _ownerNode = value; }
		}

        public Node CurrentNode
		{
			get { return _currentNode; }
			set { _currentNode = value; }
		}

        #endregion

        #region Private Properties

        private FormMain MainForm
		{
			get { return this.MdiParent as FormMain; }
		}
		#endregion

        public void ClearControls()
		{
            IxneLia.SharedCodeUI.IDestroyableControl destroyableControl;
			// The loop variable's type casts every hosted control to UsrCtrlUserControlFromTree,
			// so only such controls may be placed in the panel. Those that also implement
			// IDestroyableControl get DestroyControl before removal.
			foreach (IxneLia.SharedCodeUI.UsrCtrlUserControlFromTree c in this.panelWorkArea.Controls )
			{
				destroyableControl = c as IxneLia.SharedCodeUI.IDestroyableControl;
				if (destroyableControl != null)
				{
					destroyableControl.DestroyControl();
				}
			}

            // Clear runs after the loop, so the collection is not changed while it is being
            // enumerated.
            this.panelWorkArea.Controls.Clear();
		}

		public void AddControl(System.Windows.Forms.Control control)
		{
			this.panelWorkArea.Controls.Add(control);
			// Menus are recomputed after the add so that MainControl can see the new control.
			// Because MainControl is the first child, a second added control does not change the
			// menu choice.
			this.RefreshMainMenu();
			this.FocusWorkArea();

		}
		private void RefreshMainMenu()
		{   
			// Setting MergeMenuType repaints FormMain's menus, so each assigning branch below
			// triggers a repaint. Combined containers are tested first; if such a control reports
			// neither type, the menu type is left as it was.
			System.Windows.Forms.Control controlVisible = this.MainControl;
			bool controlFound = false;
            //
            //	Report controls should support both (implement the 2 voicelistcontrol and
            //	reportlistcontrol interfaces, however, each instance will only
            //	support one of the two). The IVoiceContainer and IReportContainer
            //	interraces are used because container type controls that implement
            //	the IVoice and IReport interfaces just have a reference of which
            //	type of data is being
            //  used. This is to handle scenarios like a diagnosis is in an evaluation
            //	that is in a visit. The evaluation will be a container, however it
            //	will not implement the IVoice or IReport interface since it will
            //	only support templates of its type not all dialog (The main voice
            //	and report data types are Visit, Evaluation and Diagnosis). Another
            //  example of this is a general impression listbox in the review of
            //	systems component. Each instance of this listbox will only contain
            //	templates of its type (front, back or general) not all dialog.
            //
            //  IVoiceAndReportContainer was added for controls that support both.
            //
            if (controlVisible is IxneLia.SharedCodeUI.IVoiceAndReportContainer)
            {
                controlFound = true;
                if (((IxneLia.SharedCodeUI.IVoiceAndReportContainer)controlVisible).isDataOfTypeReport())
			    {
				    this.MainForm.MergeMenuType = FormMain.MergeMenuDataType.Report;
			    } 
                else if (((IxneLia.SharedCodeUI.IVoiceAndReportContainer)controlVisible).isDataOfTypeVoice())
			    {
				    this.MainForm.MergeMenuType = FormMain.MergeMenuDataType.Voice;
			    }
            }
            else
            {
                if (controlVisible is IxneLia.SharedCodeUI.IVoiceContainer)
			    {
                    controlFound = true;
				    this.MainForm.MergeMenuType = FormMain.MergeMenuDataType.Voice;
			    }

                // A control that implements both IVoiceContainer and IReportContainer ends up as
                // Report, because this check runs after the voice one and overwrites it.
                if (controlVisible is IxneLia.SharedCodeUI.IReportContainer)
			    {
                    controlFound = true;
				    this.MainForm.MergeMenuType = FormMain.MergeMenuDataType.Report;
			    }
			
			    if(!controlFound)
				    this.MainForm.MergeMenuType = FormMain.MergeMenuDataType.None;
            }
		}

        private void FormMDIDocument_Load(object sender, System.EventArgs e)
        {
        }

        private void FormMDIDocument_Activated(object sender, System.EventArgs e)
        {
            this.RefreshMainMenu();
            this.FocusWorkArea();
        }

        private void FormMDIDocument_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While FormMain keeps MDI children open, closing is cancelled and none of the cleanup
            // below runs.
            if (MainForm != null && MainForm.KeepMdiChildrenOpen)
            {
                // NEVER close any child.
                e.Cancel = true;
            }
            else
            {
                // Menus are refreshed here while the hosted control is still in the panel.
                this.RefreshMainMenu();

                Log.logEvent("Closing Form: " + _originalText);


                // Both nodes' tag items are released so they stop pointing at this closing
                // document; a node without a tag item is only logged.
                if (_currentNode != null)
                {
                    SmartNodeTagItem tagItem = (SmartNodeTagItem)_currentNode.Tag;
                    if (tagItem != null)
                    {
                        tagItem.RemoveMDIDocumentReference();
                    }
                    else
                    {
                        Log.logEvent("tag item for CURRENT node " + _currentNode.Key + " not found.");
                    }
                }

                if (_ownerNode != null)
                {
                    SmartNodeTagItem tagItem = (SmartNodeTagItem)_ownerNode.Tag;
                    if (tagItem != null)
                    {
                        tagItem.RemoveMDIDocumentReference();
                    }
                    else
                    {
                        Log.logEvent("tag item for OWNER node " + _ownerNode.Key + " not found.");
                    }
                }

                // Hosted controls are destroyed last, after the nodes no longer reference the
                // document.
                this.ClearControls();
            }
        }
		
		private void FormMDIDocument_Enter(object sender, System.EventArgs e)
		{
			this.panelWorkArea.Select();
		}


		public void FocusWorkArea()
		{
            // Each hosted control decides where its own focus goes; the same cast rule as in
            // ClearControls applies.
            foreach (IxneLia.SharedCodeUI.UsrCtrlUserControlFromTree c in this.panelWorkArea.Controls)
			{
				c.FocusControl();
			}

			// DoEvents processes pending window messages so the focus changes take effect before
			// the caller continues.
			Application.DoEvents();
		}

	}

}
