/*
 * Declares the fields and lifetime of a report preview window built on FormViewReport. The window
 * holds layout panels, a tab strip with report and voice property tabs, property grids, and a
 * toolbar and menu items for moving between reports, playing the voice, editing, marking and
 * sending work. Its state rests on a list of reports to view with a current position, plus the
 * voice and transcriptionist it works with. The constructor builds the controls through
 * InitializeComponent, and Dispose releases the components container before handing off to the
 * base form.
 */
namespace IxneLia.SharedCodeUI.Reports
{
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using IxneLia.SharedCodeCS.Entity;
	using IxneLia.SharedCodeCS.Entity.Reports;
	using IxneLia.SharedCodeCS.Entity.Voices;
	using IxneLia.SharedCodeCS.Util;
	using Xceed.Editors;
	using Xceed.SmartUI.Controls.TabStrip;
	using Xceed.SmartUI.Controls.ToolBar;
	using Xceed.SmartUI.Controls.MenuBar;
	using IxneLia.SharedCodeUI.Util;
	using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

	public partial class FormPreviewReport2 : FormViewReport
	  {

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
	    private PropertyGrid propertyGridReport;
        private Xceed.Editors.WinPanel winPanelReportProperties;
        private Xceed.Editors.WinPanel winPanelVoiceProperties;
        private Xceed.Editors.WinPanel winPanelReportText;
        private IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog _progressPanel;
        private Timer timerDelayedLoad;
        private MenuItem menuItemMarkComplete;
        private MenuItem menuItemMarkIncomplete;
        private MenuItem menuItemSendToMT;
        private MenuItem menuItemSendToQAUser;
        private MenuItem menuItemDetails;
        private MenuItem menuItemComplete;
        private MenuItem menuItemEdit;
        private MenuItem menuItemReturnToPool;
        private MenuItem menuItemVieworAddNotes;
        private UsrCtrlPreviewReport usrCtrlPreviewReport;
        private PopupMenuItem popupMenuItemAssignToQAUser;
        private SeparatorMenuItem separatorMenubarEdit;
        private SeparatorMenuItem separatorMenubarDetails;
        private PopupMenuItem popupMenuItemReserveTo;
        private PropertyGrid propertyGridVoice;

        /// <summary>
        /// Public auto-properties with their own backing storage, separate from the private
        /// _superVoice and _superTranscriptionist fields below, so setting one does not change the
        /// other.
        /// </summary>
        public SuperVoice SuperVoice { get; set; }

        public SuperTranscriptionist SuperTranscriptionist { get; set; }

		private bool _openNotesTabWhenShowingVoiceDetails = false;
        string tempFolder = "";

        /// <summary>
        /// Together with _reportEdited, these start with no QA edit in progress and no report under
        /// edit.
        /// </summary>
        private bool _editingForQa = false;
        private SuperReport _reportEdited = null;

        /// <summary>
        /// Created non-null so it can be read or added to before any reports are supplied;
        /// ArrayList is untyped, so items must be cast back when read.
        /// </summary>
        private ArrayList _superReportsToView = new ArrayList();
        private SuperVoice _superVoice = null;
        private SuperTranscriptionist _superTranscriptionist = null;

        /// <summary>
        /// Zero-based position into _superReportsToView; it starts at the first entry, which exists
        /// only once the list has items.
        /// </summary>
        private int superReportIndex = 0;

        private SeparatorMenuItem separatorMenubarVoiceEdit;
        private SeparatorMenuItem separatorMenubarVoiceDetails;
        private SeparatorMenuItem separatorMenubarPlay;
        private MenuItem menuItemVoiceDetails;
        /// <summary>
        /// Container for designer-created components; it may be null, which Dispose checks for.
        /// </summary>
        private IContainer components;

		/// <summary>
		/// InitializeComponent must run first so the control fields are set before the form is
		/// shown or used.
		/// </summary>
		public FormPreviewReport2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

        private bool _hideEditingButtons = false;
        /// <summary>
        /// Created along with the form instance, so each form owns its own progress window.
        /// </summary>
        private FormServerCommProgress progressForm = new FormServerCommProgress();
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Managed components are released only on explicit disposal, when disposing is true,
            // and not on the finalizer path.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Called last on both paths so the base form frees its own resources after this form's
            // components are gone.
            base.Dispose( disposing );
		}
    }
}
