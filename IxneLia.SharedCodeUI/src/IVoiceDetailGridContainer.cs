/*
 * Two queries that tell whether a grid row is a report or a voice.
 */
namespace IxneLia.SharedCodeUI
{
    public interface IVoiceDetailGridContainer
    {
        bool isRowOfTypeReport();
        bool isRowOfTypeVoice();
    }
}
