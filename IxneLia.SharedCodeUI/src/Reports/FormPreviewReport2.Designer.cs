namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// The missing half of FormPreviewReport2, the repeat of FormViewReport: FormViewReport's
	/// controls and jobs serve it; the report list opens it for Preview (without the editing tools).
	/// </summary>
	public partial class FormPreviewReport2
	{
		private void InitializeComponent()
		{
			this.Name = "FormPreviewReport2";
			this.Text = "Preview Report";
		}
	}
}
