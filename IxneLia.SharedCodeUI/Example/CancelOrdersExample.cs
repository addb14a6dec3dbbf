/*
 * Runs as a console program and reports through its exit code: 2 for too few arguments, 1 for
 * failed sign-in, 0 otherwise. The steps must stay in order. Every order line is added to the
 * shared OrdersManager before the editor opens. The processor is then handed that same
 * OrdersManager, and the outcome lists are printed only after waiting on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Orders.CancelOrders;
using SharedCodeCS.Entity.Orders;

namespace IxneLia.SharedCodeUI.Example
{
    /// <summary>
    /// Signs in, reads the orders to cancel (one a line: physician first name, last name, MRN and
    /// optionally the patient's name, separated by commas) from the arguments after user and
    /// password, or from a file named there, has the user edit them and pick their date of service
    /// in UsrCtrlEditCancelOrders, then matches them against the server and prints each outcome.
    /// </summary>
    public class CancelOrdersExample
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that shows the editor
        /// dialog.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: CancelOrdersExample.exe user password (order | orders file)...");
                return 2;
            }
            if (!Managers.Authenticate(args[0], args[1]))
            {
                Console.WriteLine("Sign-in failed");
                return 1;
            }

            OrdersManager orders = Managers.OrdersManager;
            // An argument is read as a file whenever a file of that name exists; otherwise it is
            // taken as one order line itself. Blank or all-space lines are skipped.
            for (int i = 2; i < args.Length; i++)
                foreach (string line in File.Exists(args[i]) ? File.ReadAllLines(args[i]) : new string[] { args[i] })
                    if (line.Trim().Length > 0)
                        orders.ListCustomCancelOrderData.Add(read(line));

            UsrCtrlEditCancelOrders editor = new UsrCtrlEditCancelOrders();
            // Cancelling or closing the editor ends the program with 0, and no cancel request is
            // made.
            editor.IsLoadData = true;
            if (edit(editor) != DialogResult.OK)
                return 0;

            // Begin followed by WaitForRequestToComplete makes the request synchronous, so the
            // lists below are read after it has ended.
            AsynchProcessCancelOrder arh = new AsynchProcessCancelOrder { TransWrapper = new TransWrapper(), OrdersManager = orders };
            arh.Begin();
            arh.WaitForRequestToComplete();
            // A failure is printed, yet the lists are still printed and the program still exits
            // with 0.
            if (arh.Exception != null)
                Console.WriteLine("Failed: " + arh.Exception.Message);
            print("Success", orders.listSuccessOrderData);
            print("In use", orders.listOrderInUseOrderData);
            print("Duplicate", orders.listDuplicateOrderData);
            print("Not found", orders.listNotFoundOrderData);
            print("Error", orders.listErrorOrderData);
            return 0;
        }

        private static CancelOrderData read(string line)
        {
            // The three added commas ensure at least four fields. For example, "Ann,Lee,123"
            // splits into Ann, Lee, 123 and empty strings, which leaves the patient name "". Any
            // text after a fourth comma is ignored.
            string[] fields = (line + ",,,").Split(',');
            CancelOrderData order = new CancelOrderData();
            order.LineData = line;
            order.FirstName = fields[0].Trim();
            order.LastName = fields[1].Trim();
            order.MRN = fields[2].Trim();
            order.PatientNameinFile = fields[3].Trim();
            order.PhysicianNameinFile = order.FirstName + " " + order.LastName;
            return order;
        }

        /// <summary>
        /// The editor in a plain form; OK closes it only when the editor takes the edits.
        /// </summary>
        private static DialogResult edit(UsrCtrlEditCancelOrders editor)
        {
            Form form = new Form();
            form.Text = "Cancel Orders";
            form.ClientSize = new Size(editor.Width, editor.Height + 40);
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            Button ok = new Button();
            ok.Text = "OK";
            // Each button has the default 75-pixel width. OK spans width-170 to width-95 and
            // Cancel spans width-85 to width-10.
            ok.Location = new Point(editor.Width - 170, 8);
            ok.Click += delegate
            {
                // Setting the form's DialogResult closes the modal dialog. An invalid edit
                // therefore keeps the dialog open and shows a message instead.
                if (editor.IsFormValid())
                    form.DialogResult = DialogResult.OK;
                else
                    MessageBox.Show(form, "Correct the marked names and MRNs.", form.Text);
            };
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.Location = new Point(editor.Width - 85, 8);
            cancel.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The Fill editor is added before the Bottom panel. Docking is applied from the
            // last-added control back, so the panel takes its strip first and the editor fills the
            // rest.
            editor.Dock = DockStyle.Fill;
            form.Controls.Add(editor);
            form.Controls.Add(buttons);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return form.ShowDialog();
        }

        private static void print(string outcome, List<CancelOrderData> list)
        {
            // Prints the count, then one line per order. The order id, transcription id and error
            // are left out where they are null.
            Console.WriteLine(outcome + ": " + list.Count);
            foreach (CancelOrderData order in list)
                Console.WriteLine("  " + order.FirstName + " " + order.LastName + ", MRN " + order.MRN + ", " + order.OrderDOS
                    + (order.OrderId == null ? "" : ", order " + order.OrderId)
                    + (order.TransId == null ? "" : ", transcription " + order.TransId)
                    + (order.Error == null ? "" : ", " + order.Error));
        }
    }
}
