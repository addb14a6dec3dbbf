using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.TouchType3.UI.Components
{
    /// <summary>
    /// User control with no children. InitializeComponent only creates an empty components
    /// container.
    /// </summary>
    public class MTsGrid : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public MTsGrid()
        {
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This is non-null after construction, so Dispose releases an empty container.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        ///// Required method for Designer support - do not modify
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
