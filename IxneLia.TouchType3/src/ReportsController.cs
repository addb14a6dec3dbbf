/*
 * Keeps the application's main window, read from IxneLiaApplication.MainForm and cast to FormMain;
 * the cast throws if that window is another form type.
 */
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeCS.Util;

using IxneLia.TouchType3.UI.Forms;

namespace IxneLia.TouchType3
{
	public class ReportsController
	{
		UsrCtrlReportsGrid reportsGrid;

		FormMain mainForm;		

		public ReportsController()
		{
			mainForm = (FormMain)IxneLiaApplication.MainForm;
		}
	}
}
