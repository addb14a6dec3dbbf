/*
 * Wraps a new UserControlPreferredGrid in the shared panel frame, under the header "Preferred
 * Voice Files".
 */
namespace IxneLia.TouchType5.UI.Forms.Proto
{
    using System;
    /// <summary>
    /// Summary description for UserControlPanelPreferred.
    /// </summary>
    public class UserControlPanelPreferred : UserControlPanel
    {
        public UserControlPanelPreferred() : base(new UserControlPreferredGrid(), "Preferred Voice Files", "userControlPreferredGrid1")
        {
        }
    }
}
