/*
 * Attaches the main form's handlers to events raised by the voice, selected-voice, report and
 * patient grid controls, so these controls pass selection changes, report creation, report lookups
 * and server results back to the form. Each method takes one control instance and only adds
 * handlers.
 */
using System.Windows.Forms;
using System.Threading;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI;
using Microsoft.VisualBasic;
using Xceed.Grid;
using Xceed.SmartUI;
using IxneLia.WordController2;
using Word = IxneLia.WordController2;
using Xceed.Grid.Editors;
using MenuItem = System.Windows.Forms.MenuItem;
using SystemInformation = System.Windows.Forms.SystemInformation;
using Timer = System.Windows.Forms.Timer;



namespace IxneLia.TouchType5.UI.Forms
{
    public partial class FormMain : Form, IxneLia.SharedCodeCS.Util.IUpdateAgentInvoker
    {
        #region Voice Grid event handeling
        /// <summary>
        /// Events are attached with +=, so every call adds another subscription; calling this twice
        /// for the same grid makes each handler run twice per event.
        /// </summary>
        private void SubscribeToVoiceGridEvents(IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceGrid voiceGrid)
        {
            voiceGrid.SelectedRowsChanged += voiceGrid_SelectedRowsChanged;
            voiceGrid.VoiceChangedToSelected += voiceGrid_VoiceChangedToSelected;
            voiceGrid.ReportsForVoiceFound += voiceGrid_ReportsForVoiceFound;
            voiceGrid.AutoSelectFailed += voiceGrid_AutoSelectFailed;
        }





        /// <summary>
        /// Reuses three of the voice grid's handlers, so the form reacts the same way whichever
        /// voice control raises selection, voice-change or auto-select failure.
        /// ReportsForVoiceFound is not attached here.
        /// </summary>
        private void SubscribeToVoiceGridEventsInSelectedGrid(IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices voiceGrid)
        {
            voiceGrid.SelectedRowsChanged += voiceGrid_SelectedRowsChanged;
            voiceGrid.VoiceChangedToSelected += voiceGrid_VoiceChangedToSelected;
            voiceGrid.AutoSelectFailed += voiceGrid_AutoSelectFailed;
            voiceGrid.ReportServerActionCompleted += VoiceGrid_ReportServerActionCompleted;
        }
        #endregion Voice Grid event handeling

        #region Report Grid event handeling

        private void SubscribeToReportGridEvents(IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid reportGrid)
        {



            reportGrid.SelectedRowsChanged += reportGrid_SelectedRowsChanged;
            reportGrid.ReportCreated += reportGrid_ReportCreated;
            reportGrid.ReportServerActionCompleted += reportGrid_ReportServerActionCompleted;
            // The previous-reports action goes to localReportsGrid_PreviousReportsAction for
            // whatever report grid is passed in.
            reportGrid.PreviousReportsAction += localReportsGrid_PreviousReportsAction;
        }
        #endregion Report Grid event handeling

        #region Patient Grid event handeling
        private void SubscribeToPatientGridEvents(IxneLia.SharedCodeUI.Patients.UsrCtrlPatientGrid patientGrid)
        {
            // Only ReportsFound is attached for a patient grid.
            patientGrid.ReportsFound += patientGrid_ReportsFound;
        }
        #endregion Patient Grid event handeling
    }
}
