/*
 * Declares the fields and lifetime of a Windows Forms window for viewing reports. The fields cover
 * layout panels, a tab strip with report and voice property grids, and a toolbar with menu items
 * for moving between reports, playing voice, editing and status actions. They also cover a preview
 * control, a progress panel and a delay timer. Alongside the controls it keeps viewing state: a
 * list of reports walked by an index, the current voice and transcriptionist, and flags for
 * editing mode. The constructor builds the controls through InitializeComponent, and Dispose
 * releases the components container before disposing the base form.
 */
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.ToolBar;
using IxneLia.SharedCodeCS.Entity.Voices;
using Xceed.Editors;
using Xceed.Grid;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeUI.Voices;

namespace IxneLia.SharedCodeUI.Reports
{
    public partial class FormViewReport : Form
    {
        #region Designer Fields

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLower;
        private System.Windows.Forms.Splitter splitterRight;
        private System.Windows.Forms.Panel panelCenter;
        private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip smartTabStripVoiceReportProperties;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabReportProperties;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabVoiceProperties;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTitleLine;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolPrevious;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolNext;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
        private Xceed.SmartUI.Controls.ToolBar.MixedTool mixedToolReport;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemEditProperties;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemEditText;
        private Xceed.SmartUI.Controls.ToolBar.MixedTool mixedToolVoice;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemPlay;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolPlayVoice;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool3;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolEditProperties;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolEditText;
        private System.Windows.Forms.PropertyGrid propertyGridReport;
        private Xceed.Editors.WinPanel winPanelReportProperties;
        private Xceed.Editors.WinPanel winPanelVoiceProperties;
        private Xceed.Editors.WinPanel winPanelReportText;
        private IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog _progressPanel;
        private System.Windows.Forms.Timer timerDelayedLoad;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemMarkComplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemMarkIncomplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSendToMT;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemSendToQAUser;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemDetails;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemComplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemEdit;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReturnToPool;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemVieworAddNotes;
        private UsrCtrlPreviewReport usrCtrlPreviewReport;
        private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem popupMenuItemAssignToQAUser;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenubarEdit;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenubarDetails;
        private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem popupMenuItemReserveTo;
        private System.Windows.Forms.PropertyGrid propertyGridVoice;
        /// <summary>
        /// Container for designer-created components that need disposal; Dispose checks it for null
        /// before using it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenubarVoiceEdit;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenubarVoiceDetails;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenubarPlay;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemVoiceDetails;

        #endregion Designer Fields

        #region Private Fields

        /// <summary>
        /// Defaults to false until something sets it.
        /// </summary>
        private bool _openNotesTabWhenShowingVoiceDetails = false;

        /// <summary>
        /// Auto-property with its own hidden backing storage; assigning it does not change the
        /// private _superVoice field, so the two can refer to different objects.
        /// </summary>
        public SharedCodeCS.Entity.Voices.SuperVoice SuperVoice { get; set; }

        /// <summary>
        /// Likewise independent of the private _superTranscriptionist field.
        /// </summary>
        public SharedCodeCS.Entity.Voices.SuperTranscriptionist SuperTranscriptionist { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string tempFolder = "";

        //set to true if we are editing the report for QA purpose, will change the text buttons to Save and QA/submit
        //and also edit the save events so that it is delayed until user clicks the proper button
        private bool _editingForQa = false;

        //this is the report edit version from which we start the editing
        private SuperReport _reportEdited = null;

        //the super reports to iterate on with PreviousReport and NextReport
        private ArrayList _superReportsToView = new ArrayList();

        /// <summary>
        /// Separate from the public SuperVoice property; both start out null.
        /// </summary>
        private SuperVoice _superVoice = null;

        private SuperTranscriptionist _superTranscriptionist = null;

        /// <summary>
        /// Zero-based position in _superReportsToView; starting at 0 points at the first entry, so
        /// it is only a valid index once the list holds at least one report.
        /// </summary>
        private int superReportIndex = 0;

        //this member is used to set the edit buttons off when showing the form
        private bool _hideEditingButtons = false;

        /// <summary>
        /// Created together with the form, so each FormViewReport owns one progress window instance
        /// whether or not it is ever shown.
        /// </summary>
        FormServerCommProgress progressForm = new FormServerCommProgress();

        #endregion Private Fields

        #region Constructors and Destructors

        public FormViewReport()
        {
            // Creates and lays out the designer controls; the control fields stay null until this
            // call runs.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true, meaning an explicit
            // Dispose call; when disposing is false only the base class runs.
            if (disposing)
            {
                // Guarded because the components container can be null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called in both cases so the Form base class always releases its own window handle
            // and child controls.
            base.Dispose(disposing);
        }

        #endregion Constructors and Destructors
    }
}
