using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.UI;




namespace IxneLia.SharedCodeUI.Announcements
{
  /// <summary>
  /// This class is used to control the Announcements notification area and Announcements window. (Singleton class)
  /// </summary>
  public class AnnouncementsHandler
  {
    #region data members

    /// <summary>
    /// Created on the first GetInstance call and kept for the life of the process.
    /// </summary>
    private static AnnouncementsHandler s_announcementsHandler = null;

    /// <summary>
    /// Private, so GetInstance is the only source of instances.
    /// </summary>
    private AnnouncementsHandler()
      {}

    /// <summary>
    /// Announcements handling singleton
    /// </summary>
    public static AnnouncementsHandler GetInstance()
    {
      if (s_announcementsHandler == null)
      {
        s_announcementsHandler = new AnnouncementsHandler();
      }

      return s_announcementsHandler;
    }
    #endregion
  }
}
