/*
 * User control whose search task pane is built entirely by the designer's InitializeComponent.
 */
using System.Windows.Forms;

namespace IxneLia.TouchType3.UI.Components
{
    public partial class UserCtrlSearchPane : UserControl
    {
        public UserCtrlSearchPane()
        {
            InitializeComponent();
        }
    }
}
