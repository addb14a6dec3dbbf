/*
 * A panel that reports whether a physician was assigned to the selected accounts, with a coloured
 * side panel holding an icon and a short outcome word, a description label, and a checkbox other
 * code can read. Assigning TransactionOutcome shows one of two stacked images and rewrites both
 * labels; until it is assigned, the labels keep their designer text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Physicians.ReferringRequest
{
  public class UsrCtrlConclusions : System.Windows.Forms.UserControl
  {
    public enum OutcomeType
    {
      Success,
      Failure
    };

    private System.Windows.Forms.Panel panelWrapper;
    private System.Windows.Forms.Panel panelArt;
    /// <summary>
    /// Public, so code outside the control reads or changes its Checked state directly.
    /// </summary>
    public System.Windows.Forms.CheckBox checkCreateAnother;
    private System.Windows.Forms.Label lblOutcome;
    private System.Windows.Forms.PictureBox pictureBoxOutcomeSuccess;
    private System.Windows.Forms.PictureBox pictureBoxOutcomeFail;
    private System.Windows.Forms.Label lblOutcomeDescription;
    
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Starts as Success without running the setter, so the getter reports Success before any
    /// assignment while the display still shows designer values.
    /// </summary>
    private OutcomeType _transactionOutcome = OutcomeType.Success;

    public UsrCtrlConclusions()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UsrCtrlConclusions));
      this.panelWrapper = new System.Windows.Forms.Panel();
      this.checkCreateAnother = new System.Windows.Forms.CheckBox();
      this.lblOutcomeDescription = new System.Windows.Forms.Label();
      this.panelArt = new System.Windows.Forms.Panel();
      this.lblOutcome = new System.Windows.Forms.Label();
      this.pictureBoxOutcomeSuccess = new System.Windows.Forms.PictureBox();
      this.pictureBoxOutcomeFail = new System.Windows.Forms.PictureBox();
      this.panelWrapper.SuspendLayout();
      this.panelArt.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelWrapper
      // 
      this.panelWrapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.panelWrapper.Controls.Add(this.checkCreateAnother);
      this.panelWrapper.Controls.Add(this.lblOutcomeDescription);
      this.panelWrapper.Controls.Add(this.panelArt);
      this.panelWrapper.Location = new System.Drawing.Point(0, 0);
      this.panelWrapper.Name = "panelWrapper";
      this.panelWrapper.Size = new System.Drawing.Size(495, 309);
      this.panelWrapper.TabIndex = 1;
      // 
      // checkCreateAnother
      // 
      this.checkCreateAnother.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkCreateAnother.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkCreateAnother.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkCreateAnother.Location = new System.Drawing.Point(162, 276);
      this.checkCreateAnother.Name = "checkCreateAnother";
      this.checkCreateAnother.Size = new System.Drawing.Size(228, 24);
      this.checkCreateAnother.TabIndex = 3;
      this.checkCreateAnother.Text = "Create another referring physician?";
      // 
      // lblOutcomeDescription
      // 
      this.lblOutcomeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.lblOutcomeDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblOutcomeDescription.Location = new System.Drawing.Point(159, 12);
      this.lblOutcomeDescription.Name = "lblOutcomeDescription";
      this.lblOutcomeDescription.Size = new System.Drawing.Size(324, 63);
      this.lblOutcomeDescription.TabIndex = 2;
      this.lblOutcomeDescription.Text = "The user Firstname Lastname was successfully created.";
      // 
      // panelArt
      // 
      this.panelArt.BackColor = System.Drawing.Color.LightSteelBlue;
      this.panelArt.Controls.Add(this.lblOutcome);
      this.panelArt.Controls.Add(this.pictureBoxOutcomeSuccess);
      this.panelArt.Controls.Add(this.pictureBoxOutcomeFail);
      this.panelArt.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelArt.Location = new System.Drawing.Point(0, 0);
      this.panelArt.Name = "panelArt";
      this.panelArt.Size = new System.Drawing.Size(150, 309);
      this.panelArt.TabIndex = 0;
      // 
      // lblOutcome
      // 
      this.lblOutcome.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblOutcome.ForeColor = System.Drawing.Color.White;
      this.lblOutcome.Location = new System.Drawing.Point(27, 93);
      this.lblOutcome.Name = "lblOutcome";
      this.lblOutcome.Size = new System.Drawing.Size(114, 21);
      this.lblOutcome.TabIndex = 3;
      this.lblOutcome.Text = "Unsuccessful";
      // 
      // pictureBoxOutcomeSuccess
      // 
      this.pictureBoxOutcomeSuccess.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOutcomeSuccess.Image")));
      this.pictureBoxOutcomeSuccess.Location = new System.Drawing.Point(21, 57);
      this.pictureBoxOutcomeSuccess.Name = "pictureBoxOutcomeSuccess";
      this.pictureBoxOutcomeSuccess.Size = new System.Drawing.Size(54, 54);
      this.pictureBoxOutcomeSuccess.TabIndex = 1;
      this.pictureBoxOutcomeSuccess.TabStop = false;
      // 
      // pictureBoxOutcomeFail
      // 
      this.pictureBoxOutcomeFail.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOutcomeFail.Image")));
      this.pictureBoxOutcomeFail.Location = new System.Drawing.Point(22, 58);
      this.pictureBoxOutcomeFail.Name = "pictureBoxOutcomeFail";
      this.pictureBoxOutcomeFail.Size = new System.Drawing.Size(54, 54);
      this.pictureBoxOutcomeFail.TabIndex = 4;
      this.pictureBoxOutcomeFail.TabStop = false;
      // 
      // UsrCtrlConclusions
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.panelWrapper);
      this.Name = "UsrCtrlConclusions";
      this.Size = new System.Drawing.Size(501, 309);
      this.panelWrapper.ResumeLayout(false);
      this.panelArt.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region Public methods
    public OutcomeType TransactionOutcome
    {
      get
      {
        return _transactionOutcome;
      }
      set
      {
        _transactionOutcome = value;
        // Any value other than Success, including an undefined cast value, takes the failure
        // branch.
        if( _transactionOutcome == OutcomeType.Success )
        {
          // Both pictures sit at nearly the same spot, so exactly one is made visible.
          pictureBoxOutcomeSuccess.Visible = true;
          pictureBoxOutcomeFail.Visible = false;
          lblOutcome.Text = "Success.";
          lblOutcomeDescription.Text = "The physician was successfully assigned to the selected accounts.";
        }
        else
        {
          pictureBoxOutcomeSuccess.Visible = false;
          pictureBoxOutcomeFail.Visible = true;
          lblOutcome.Text = "Unsuccessful.";
          lblOutcomeDescription.Text = "There was a problem assigning the physician to the selected accounts.";
        }
      }
    }
    #endregion
  }
}
