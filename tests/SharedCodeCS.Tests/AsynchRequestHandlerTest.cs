/*
 * Checks how a request handler ends by recording its events. run attaches two handlers that append
 * each event's name to a string, starts the request, optionally cancels it at once, and waits for
 * it. The whole string therefore shows which events were raised and in what order.
 */
using System;
using IxneLia.SharedCodeCS.Util;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.WebService.Tests
{
	/// <summary>
	/// A handler ends through exactly one event: Failed with the server's fault, or Completed
	/// with IsCancelled set when it was cancelled.
	/// </summary>
	[TestFixture]
	public class AsynchRequestHandlerTest : TransWrapperTest
	{
		private class GetOrderHandler : AsynchRequestHandler
		{
			public Order order;
			public override void DoCall()
			{
				// The pause gives a Cancel issued right after Begin time to land before the order
				// is fetched. The test then expects the exception thrown here to end the handler
				// through Completed, not through Failed.
				TransWrapper.wait(300);
				if (IsCancelled) throw new RequestCancelledException();
				TransWrapper.getOrder(order);
			}
		}

		private class ScoreCardHandler : AsynchRequestHandler
		{
			public override void DoCall()
			{
				throw new ScoreCardException("Score Card is incomplete.");
			}
		}

		private string events;
		private EventArgs failedArgs;

		private void arh_Completed(object sender, EventArgs e)
		{
			// The suffix is read from IsCancelled while Completed is being raised, so one string
			// tells both which event came and whether the run was cancelled.
			events += "Completed" + (((AsynchRequestHandler)sender).IsCancelled ? "(cancelled)" : "");
		}

		private void arh_Failed(object sender, EventArgs e)
		{
			events += "Failed";
			failedArgs = e;
		}

		private void run(AsynchRequestHandler arh, bool cancel)
		{
			events = "";
			arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arh_Completed);
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arh_Failed);
			arh.Begin();
			if (cancel) arh.Cancel();
			arh.WaitForRequestToComplete();
		}

		private GetOrderHandler newHandler()
		{
			GetOrderHandler arh = new GetOrderHandler();
			arh.TransWrapper = new TransWrapper();
			arh.TransWrapper.Authenticate(UserNameIxnelia, PasswordIxnelia, null);
			arh.order = new Order();
			// The server is expected not to know the id -1, so getOrder fails and the handler
			// reports IdDoesNotExistException.
			arh.order.id = "-1";
			return arh;
		}

		[Test]
		public void FailedCarriesTheServerFault()
		{
			GetOrderHandler arh = newHandler();
			run(arh, false);
			Assert.AreEqual("Failed", events);
			Assert.IsInstanceOf(typeof(IdDoesNotExistException), arh.Exception);
			Assert.AreEqual(arh.Exception.Message, ((ArhEventArgs)failedArgs).message);
		}

		[Test]
		public void CompletedCarriesTheCancel()
		{
			GetOrderHandler arh = newHandler();
			run(arh, true);
			Assert.AreEqual("Completed(cancelled)", events);
			Assert.IsNull(arh.Exception);
		}

		[Test]
		public void ScoreCardFailureIsTyped()
		{
			run(new ScoreCardHandler(), false);
			Assert.AreEqual("scorecard", ((ArhEventArgs)failedArgs).ExType);
		}
	}
}
