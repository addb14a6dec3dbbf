namespace IxneLia.WordController2.Enumerations
{
    /// <summary>
    /// The Word versions that WordControllerFactory tells apart.
    /// </summary>
    public enum OfficeVersion
    {
        Unknown,
        Office2000,
        OfficeXP,
        Office2003,
        Office2007,
        Office2010,
        Office2013,
        Office2016
    }

    /// <summary>
    /// The window states a caller sets on a document's window.
    /// </summary>
    public enum WordWindowState
    {
        Minimize,
        Normalize,
        Maximized
    }
}
