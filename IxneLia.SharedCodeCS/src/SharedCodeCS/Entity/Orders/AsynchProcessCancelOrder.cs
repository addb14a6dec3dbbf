/*
 * Sends each cancel-order entry in OrdersManager.ListCustomCancelOrderData to the server as a
 * MATCH request and sorts the replies into OrdersManager's result lists. For each entry, an
 * OrderEx is built from the physician name, the MRN and the date of service. The server returns
 * zero or more matching orders, and each one is routed by responseStatus into the success, in-use
 * or duplicate list. An empty reply goes to the not-found list. Any exception for an entry,
 * cancellation included, puts that entry in the error list, and the loop moves on to the next
 * entry. The result lists are appended to here and are not cleared.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using IxneLia.WordController2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia;
using System.Collections.Generic;

namespace SharedCodeCS.Entity.Orders
{
    /// <summary>
    /// Matches the orders to be cancelled against the server and sorts the results
    /// </summary>
    public class AsynchProcessCancelOrder:AsynchRequestHandler

    {
        public List<CancelOrderData> InputCancelOrderDataList;
        public OrdersManager OrdersManager;

        /// <summary>
        /// This is used for running the necessary server call.
        /// </summary>
        public override void DoCall()
        {
            // Only the duplicate counter is reset per run; the result lists keep whatever they
            // already hold.
            OrdersManager.countOfDuplicateData = 0;
            string lineData = null;
            OrderEx orderData = new OrderEx();     
            foreach (CancelOrderData data in OrdersManager.ListCustomCancelOrderData)
            {
                // Both are reset for every entry so that the catch block records this entry's
                // values and never those left over from the previous one.
                lineData = null;
                orderData = new OrderEx();
                try
                {
                    lineData = data.LineData;
                    int completeData = 0;
                    orderData.physicianFirstName = data.FirstName;
                    orderData.physicianLastName = data.LastName;
                    orderData.patient = new Patient();
                    orderData.patient.mrn = data.MRN;
                    // The same MRN value fills both the mrn and the global patient id fields of
                    // the request.
                    orderData.patient.telsarixGlobalPatientId = data.MRN;
                    // Parses the input date and rewrites it as month/day/year; an unparsable value
                    // throws, and the entry lands in the error list with dateOfService still null.
                    orderData.dateOfService = Convert.ToDateTime(data.OrderDOS).ToString("MM/dd/yyyy");

                    // The catch below also catches this exception, so each remaining entry is
                    // recorded as an error rather than ending the loop.
                    if (this.Status == AsynchRequestHandler.Statuses.Cancelling)
                    {
                        throw new IxneLia.SharedCodeCS.Util.RequestCancelledException();
                    }
                    orderData.requestAction = "MATCH";
                    // One request can match several server orders, and each returned order is
                    // sorted on its own.
                    OrderEx[] orderDataReturn = TransWrapper.ProcessCancelOrder(orderData);
                    foreach (OrderEx orderDat in orderDataReturn)
                    {
                        // completeData counts the returned orders handled so far and equals
                        // orderDataReturn.Length only on the last one.
                        ++completeData;
                        // Statuses are compared with exact, case-sensitive strings; a returned
                        // order whose status matches none of the four is not recorded anywhere.
                        if (orderDat.responseStatus == "Success")
                        {
                            CancelOrderData resultdata = new CancelOrderData();
                            resultdata.FirstName = orderData.physicianFirstName;
                            resultdata.LastName = orderData.physicianLastName;
                            resultdata.MRN = orderDat.patient.mrn;
                            resultdata.OrderId = orderDat.telsarixGlobalOrderId;
                            resultdata.OrderDOS = orderData.dateOfService;
                            resultdata.LineData = lineData;
                            resultdata.PatientNameinFile = data.PatientNameinFile;
                            resultdata.PhysicianNameinFile = data.PhysicianNameinFile;
                            OrdersManager.listSuccessOrderData.Add(resultdata);
                        }
                        // Orders already in use also keep the server's transId.
                        if (orderDat.responseStatus == "Associated")
                        {
                            CancelOrderData resultdata = new CancelOrderData();
                            resultdata.FirstName = orderData.physicianFirstName;
                            resultdata.LastName = orderData.physicianLastName;
                            resultdata.MRN = orderDat.patient.mrn;
                            resultdata.OrderId = orderDat.telsarixGlobalOrderId;
                            resultdata.TransId = orderDat.transId;
                            resultdata.OrderDOS = orderData.dateOfService;
                            resultdata.LineData = lineData;
                            resultdata.PatientNameinFile = data.PatientNameinFile;
                            resultdata.PhysicianNameinFile = data.PhysicianNameinFile;
                            OrdersManager.listOrderInUseOrderData.Add(resultdata);
                        }
                        if (orderDat.responseStatus == "Duplicate")
                        {
                            CancelOrderData resultdata = new CancelOrderData();
                            resultdata.FirstName = orderData.physicianFirstName;
                            resultdata.LastName = orderData.physicianLastName;
                            resultdata.MRN = orderDat.patient.mrn;
                            resultdata.OrderId = orderDat.telsarixGlobalOrderId;
                            resultdata.OrderDOS = orderData.dateOfService;
                            resultdata.TransId = orderDat.transId;
                            resultdata.LineData = lineData;
                            resultdata.PatientNameinFile = data.PatientNameinFile;
                            resultdata.PhysicianNameinFile = data.PhysicianNameinFile;
                            OrdersManager.listDuplicateOrderData.Add(resultdata);
                            // Counts input entries, not orders, and only when the last returned
                            // order is a duplicate. With three results where only the third is
                            // Duplicate, the count rises by 1; if only the first is Duplicate, it
                            // stays unchanged.
                            if (orderDataReturn.Length == completeData)
                            {
                                OrdersManager.countOfDuplicateData += 1;
                            }
                        }
                        // Shares the duplicate list and the counter rule with plain Duplicate.
                        if (orderDat.responseStatus == "Duplicate&Associated")
                        {
                            CancelOrderData resultdata = new CancelOrderData();
                            resultdata.FirstName = orderData.physicianFirstName;
                            resultdata.LastName = orderData.physicianLastName;
                            resultdata.MRN = orderDat.patient.mrn;
                            resultdata.OrderId = orderDat.telsarixGlobalOrderId;
                            resultdata.OrderDOS = orderData.dateOfService;
                            resultdata.TransId = orderDat.transId;
                            resultdata.LineData = lineData;
                            resultdata.PatientNameinFile = data.PatientNameinFile;
                            resultdata.PhysicianNameinFile = data.PhysicianNameinFile;
                            OrdersManager.listDuplicateOrderData.Add(resultdata);
                            if (orderDataReturn.Length == completeData)
                            {
                                OrdersManager.countOfDuplicateData += 1;
                            }
                        }
                    }
                    // Not-found records have no OrderId, TransId or in-file names, because there
                    // is no server order to copy them from.
                    if (orderDataReturn.Length == 0)
                    {
                                CancelOrderData resultdata = new CancelOrderData();
                                resultdata.FirstName = orderData.physicianFirstName;
                                resultdata.LastName = orderData.physicianLastName;
                                resultdata.MRN = orderData.patient.mrn;
                                resultdata.OrderDOS = orderData.dateOfService;
                                resultdata.LineData = lineData;
                                OrdersManager.listNotFoundOrderData.Add(resultdata);
                    }
                }
                catch (Exception ex)
                {
                    // Builds the error record from whatever orderData held when the exception was
                    // thrown and stores the exception message in Error.
                    CancelOrderData resultdata = new CancelOrderData();
                    resultdata.FirstName = orderData.physicianFirstName;
                    resultdata.LastName = orderData.physicianLastName;
                    resultdata.MRN = orderData.patient.mrn;
                    resultdata.OrderDOS = orderData.dateOfService;
                    resultdata.LineData = lineData;
                    resultdata.Error = ex.Message;
                    OrdersManager.listErrorOrderData.Add(resultdata);
                }
            }
        }
    }
}
