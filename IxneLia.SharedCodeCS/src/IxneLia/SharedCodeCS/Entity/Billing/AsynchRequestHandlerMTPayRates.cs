/*
 * Wraps the pay-rate web service calls for transcriptionists and QA reviewers in
 * AsynchRequestHandler subclasses. A caller sets the public fields and then calls DoCall. The
 * fetch handlers leave the returned array in Result. The update handlers send each selected item
 * to the service one at a time.
 */
using System;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;
using System.Collections;
using IxneLia.SharedCodeCS.Entity.Reports;

namespace IxneLia.SharedCodeCS.Entity.Billing
{
    public class AsynchRequestHandlerMTPayRates : AsynchRequestHandler
    {
        public Transcriptionist[] Result = null;

        public override void DoCall()
        {
            Result = TransWrapper.GetManagedTranscriptionistsPayRates();
        }
    }

    public class AsynchRequestHandlerMTPayRatesEx : AsynchRequestHandler
    {
        public Transcriptionist[] Result = null;
        public string transcptionist = null;
        public string transAccount = null;
        public string from = null;
        public string to = null;
        public override void DoCall()
        {
            // A from or to value that is null, empty or whitespace-only is replaced by "N" before
            // the call, so a bound of "  " is sent as "N"; transcptionist and transAccount are
            // passed on unchanged.
            if (String.IsNullOrEmpty(from) || String.IsNullOrWhiteSpace(from))
                from = "N";

            if (String.IsNullOrEmpty(to) || String.IsNullOrWhiteSpace(to))
                to = "N";

            Result = TransWrapper.GetManagedTranscriptionistsPayRatesEx(transcptionist, transAccount,from, to);

        }
    }

    public class AsynchRequestHandlerUpdateMTPayRates : AsynchRequestHandler
    {
        public ArrayList selectedTranscriptionist = null;

        public override void DoCall()
        {

            // Each element is cast to Transcriptionist, and the items are updated in list order. A
            // null list, an element of another type or a failing call throws, and the items after
            // it are not updated.
            foreach (Transcriptionist item in selectedTranscriptionist )
            {
                TransWrapper.UpdateManagedTranscriptionistsPayRates(item);
            }
              

        }
    }



    public class AsynchRequestHandlerQAReviewerPayRates : AsynchRequestHandler
    {
        public QAReviewer[] Result = null;

        public override void DoCall()
        {
            Result = TransWrapper.GetManagedQAReviewersPayRates();
        }
    }


    public class AsynchRequestHandlerUpdateQAPayRates : AsynchRequestHandler
    {
        public ArrayList selectedQAUser = null;

        public override void DoCall()
        {

            // Works the same way as the transcriptionist update, with each element cast to
            // QAReviewer.
            foreach (QAReviewer item in selectedQAUser)
            {
                TransWrapper.UpdateManagedQAReviewerPayRates(item);
            }


        }
    }
}
