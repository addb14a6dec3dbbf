namespace IxneLia.SharedCodeUI.Reports
{
    using System;
    using System.Windows.Forms;
    using IxneLia.SharedCodeUI;
    using Xceed.Grid;
    using Xceed.Grid.Editors;


    partial class FormViewReport
    {
        private delegate void arh_FailedDel(object sender, EventArgs e);
        private delegate void arh_CompletedDel(object sender, EventArgs e);

        private delegate void arhGetVoice_FailedDel(object sender, EventArgs e);
        private delegate void arhGetVoice_CompletedDel(object sender, EventArgs e);

        private delegate void arhGetVoiceToEdit_FailedDel(object sender, EventArgs e);
        private delegate void arhGetVoiceToEdit_CompletedDel(object sender, EventArgs e);

        private delegate void arhGetVoiceToReserve_FailedDel(object sender, EventArgs e);
        private delegate void arhGetVoiceToReserve_CompletedDel(object sender, EventArgs e);

        private delegate void arhGetVoiceToReturn_FailedDel(object sender, EventArgs e);
        private delegate void arhGetVoiceToReturn_CompletedDel(object sender, EventArgs e);

        private delegate void arhGetVoiceToComplete_FailedDel(object sender, EventArgs e);

        private delegate void arhGetVoiceToPlay_FailedDel(object sender, EventArgs e);
        private delegate void arhGetVoiceToPlay_CompletedDel(object sender, EventArgs e);

        private delegate void arhGetVoiceToShowDetails_FailedDel(object sender, EventArgs e);
        private delegate void arhGetVoiceToShowDetails_CompletedDel(object sender, EventArgs e);

        private delegate void arhManagedMTs_FailedDel(object sender, EventArgs e);
        private delegate void arhManagedMTs_CompletedDel(object sender, EventArgs e);

        private delegate void arhMarkAsCompleteForQa_FailedDel(object sender, EventArgs e);
        private delegate void arhMarkAsCompleteForQa_CompletedDel(object sender, EventArgs e);

        private delegate void arhMarkAsInCompleteForQa_FailedDel(object sender, EventArgs e);
        private delegate void arhMarkAsInCompleteForQa_CompletedDel(object sender, EventArgs e);

        private delegate void arhPlayVoice_FailedDel(object sender, EventArgs e);
        private delegate void arhPlayVoice_CompletedDel(object sender, EventArgs e);

        private delegate void arhReserve_FailedDel(object sender, EventArgs e);
        private delegate void arhReserve_CompletedDel(object sender, EventArgs e);

        private delegate void arhReturnToPool_FailedDel(object sender, EventArgs e);
        private delegate void arhReturnToPool_CompletedDel(object sender, EventArgs e);

        private delegate void arhShowVoiceDetails_FailedDel(object sender, EventArgs e);
        private delegate void arhShowVoiceDetails_CompletedDel(object sender, EventArgs e);

        private delegate void arh_GetReportFailedDel(object sender, EventArgs e);
        private delegate void arh_GetReportCompletedDel(object sender, EventArgs e);
    }
}
