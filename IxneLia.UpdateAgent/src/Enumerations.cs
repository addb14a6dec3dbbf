/*
 * Provides LogLevel, the level passed with each logged event.
 */
namespace IxneLia.UpdateAgent
{
    public class Enumerations
    {
        public enum LogLevel
        {
            Essential,
            Verbose
        }

        public Enumerations()
        {
        }
    }
}
