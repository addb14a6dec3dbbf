/*
 * Defines the operations a view listing reports offers to shared UI code. It declares
 * parameterless actions such as submitting, editing, deleting, previewing and voice handling,
 * boolean Is...Visible queries named after those actions, and selection and row highlighting.
 * EnableDisableContextMenuItems sits beside the queries, so a caller can settle menu state before
 * invoking an action. The interface holds no state, and all behavior is left to implementers.
 */
namespace IxneLia.SharedCodeUI
{
    using IxneLia.SharedCodeCS.Entity.Reports;
    using System.Collections;

    public interface IReportContainer
    {
        void EnableDisableContextMenuItems();
        void ShowReportDetails();
        void Submit();
        void SubmitWithScore();
        void SubmitIncompleteWithScore();
        void SubmitIncomplete();
        void SubmitMT();
        void SubmitQA();
        void SubmitRequestQA();
        void SelectQA();
        void EditProperties();
        void EditText();
        void EditPropertiesQA();
        void EditTextQA();
        void DeleteLocal();
        void DeleteRemote();
        void PreviewReports();
        void SaveAndClose();
        void SendMT();
        void MarkComplete();
        void MarkInComplete();
        void GetVoice();
        void HideVoice();
        void ShowVoice();
        void SendQAUser();
        void SubmitAndCompleteVoice();
        void SubmitCompleteWithScoreAndVoice();
        void SubmitAndReserveVoiceToMT();

        /// <summary>
        /// The queries mostly mirror action names, though not one-to-one: SubmitWithScore pairs by
        /// name with IsSubmitCompleteWithScoreMenuVisible, and
        /// IsSubmitCompleteAndCompleteWithScoreMenusVisible covers two menus in one query.
        /// </summary>
        bool IsSubmitMenuVisible();
        bool IsSubmitCompleteWithScoreMenuVisible();
        bool IsSubmitIncompleteWithScoreMenuVisible();
        bool IsSubmitIncompleteMenuVisible();
        bool IsSubmitMTMenuVisible();
        bool IsSubmitRequestQAMenuVisible();
        bool IsSubmitQAMenuVisible();
        bool IsSelectQAMenuVisible();
        bool IsEditPropertiesMenuVisible();
        bool IsEditTextMenuVisible();
        bool IsEditPropertiesQAMenuVisible();
        bool IsEditTextQAMenuVisible();
        bool IsDeleteLocalVisible();
        bool IsDeleteRemoteVisible();
        bool IsPreviewReportsVisible();
        bool IsSendMTMenuVisible();
        bool IsSendQAUserMenuVisible();
        bool IsMarkCompleteMenuVisible();
        bool IsMarkInCompleteMenuVisible();
        bool IsGetVoiceMenuVisible();
        bool IsReportDetailsMenuVisible();
        bool IsShowVoiceMenuVisible();
        bool IsHideVoiceMenuVisible();
        bool IsSubmitAndCompleteVoiceMenuVisible();
        bool IsSubmitCompleteWithScoreAndVoiceMenuVisible();
        bool IsSubmitAndReserveVoiceToMTMenuVisible();
        bool IsSubmitCompleteAndCompleteWithScoreMenusVisible();
        SuperReport GetSelected();
        /// <summary>
        /// Both overloads return a bool and locate rows differently: this one by a report object,
        /// the next by an untyped ArrayList whose element type the compiler does not check.
        /// </summary>
        bool HighlightRow(SuperReport sr);
        bool HighlightRow(ArrayList SuperReportTransIds);
    }
}
