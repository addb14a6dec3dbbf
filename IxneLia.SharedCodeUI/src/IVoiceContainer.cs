/*
 * Defines the operations a view listing voices offers: actions such as playing, reserving,
 * suspending, completing and returning a voice, matching Is...MenuVisible queries, and access to
 * the selected SuperVoice. Only ReserveToTranscriptionist takes an argument, so implementers act
 * on their own state.
 */
namespace IxneLia.SharedCodeUI
{
    using IxneLia.SharedCodeCS.Entity.Voices;

    public interface IVoiceContainer
    {
        /// <summary>
        /// This has the same signature as in IReportContainer, so a class implementing both
        /// interfaces satisfies both with one method.
        /// </summary>
        void EnableDisableContextMenuItems();
        void Edit();
        void ShowVoiceDetails();
        void ShowVoiceNotes();
        void ShowMarkIncomplete();
        void Play();
        void PutInProgress();
        void PutInProgressAndCreateReport();
        void ReserveToTranscriptionist(SuperTranscriptionist st);
        void Suspend();
        void ReturnToPool();
        void ReturnToTelsarix();
        void Complete();
        void CompleteAndSubmitReports();
        void FindVoiceReports();
        void SendVoiceQA();
        void SendVoiceAndSubmitRequestQA();
        void SendVoiceAndSubmitReportToQA();
        void RefreshVoice();

        bool IsCreateReportMenuVisible();
        bool IsSelectMenuVisible();
        bool IsSelectAndCreateMenuVisible();
        bool IsSuspendMenuVisible();
        bool IsCompleteMenuVisible();
        bool IsCompleteAndSubmitMenuVisible();
        bool IsMarkIncompleteMenuVisible();
        bool IsReserveMenuVisible();
        bool IsEditMenuVisible();
        bool IsPlayMenuVisible();
        bool IsReturnToPoolMenuVisible();
        bool IsReturnToTelsarixMenuVisible();
        bool IsFindVoiceReportsMenuVisible();
        bool IsSendVoiceQAMenuVisible();
        bool IsSendVoiceAndSubmitReportToQAMenuVisible();
        bool IsSendVoiceAndSubmitReportToRequestQAMenuVisible();
        bool IsRefreshMenuVisible();
        /// <summary>
        /// This has the same name and parameters as IReportContainer.GetSelected but a different
        /// return type. A class implementing both interfaces must implement at least one of them
        /// explicitly, and callers must cast to choose.
        /// </summary>
        SuperVoice GetSelected();
    }
}
