/*
 * Combines the voice and report contracts and adds two queries that tell which kind of data a view
 * holds.
 */
namespace IxneLia.SharedCodeUI
{
    public interface IVoiceAndReportContainer : IVoiceContainer, IReportContainer
    {
        bool isDataOfTypeReport();
        bool isDataOfTypeVoice();
    }
}
