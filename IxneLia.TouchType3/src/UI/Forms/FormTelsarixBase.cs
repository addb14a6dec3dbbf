/*
 * Defines a plain base form that sets only its size and caption and wires an empty Load handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.StatusBar;
using Xceed.SmartUI.Controls.TreeView;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCode;
using IxneLia.SharedCode.ErrorHandling;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.TouchType3.UI.Forms
{
    public class FormTelsarixBase : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        public FormTelsarixBase()
        {
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on the managed path, that is, when Dispose
            // is called with true rather than from a finalizer.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormTelsarixBase";
            this.Text = "FormTelsarixBase";

            this.Load += new System.EventHandler(this.FormTelsarixBase_Load);
        }

        #endregion

        /// <summary>
        /// Private and empty, so loading adds nothing to the standard Form behaviour.
        /// </summary>
        private void FormTelsarixBase_Load(object sender, System.EventArgs e)
        {
            
        }
    }
}
