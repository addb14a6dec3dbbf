using System;
using System.Threading;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.WebService
{
	/// <summary>
	/// Base of every request to the server: a manager fills a handler, the caller subscribes
	/// Completed and Failed, then Begin runs DoCall on a worker thread. Exactly one of the two
	/// events is raised per run, on the worker thread. A cancelled request (DoCall throws
	/// RequestCancelledException after Cancel) ends through Completed with IsCancelled set.
	/// </summary>
	public abstract class AsynchRequestHandler
	{
		public enum Statuses
		{
			Waiting,
			Running,
			Cancelling,
			Completed,
			Failed
		}

		public delegate void CompletedEventHandler(object sender, EventArgs e);
		public delegate void FailedEventHandler(object sender, EventArgs e);

		public event CompletedEventHandler Completed;
		public event FailedEventHandler Failed;

		internal TransWrapper transWrapper;
		public TransWrapper TransWrapper
		{
			get{return this.transWrapper;}
			set{this.transWrapper = value;}
		}

		private Statuses status = Statuses.Waiting;
		public Statuses Status
		{
			get{return status;}
		}

		private bool isCancelled = false;
		public bool IsCancelled
		{
			get{return isCancelled;}
		}

		private Exception exception = null;
		/// <summary>
		/// The exception that ended the last run as thrown (null on success or cancel).
		/// </summary>
		public Exception Exception
		{
			get{return exception;}
		}

		private Thread thread = null;

		/// <summary>
		/// The request itself; runs on the worker thread. Throws RequestCancelledException at its
		/// checkpoints once IsCancelled is set.
		/// </summary>
		public abstract void DoCall();

		public void Begin()
		{
			status = Statuses.Running;
			thread = new Thread(new ThreadStart(Run));
			thread.IsBackground = true;
			thread.Start();
		}

		public void Cancel()
		{
			isCancelled = true;
			status = Statuses.Cancelling;
		}

		public void WaitForRequestToComplete()
		{
			if (thread != null)
				thread.Join();
		}

		private void Run()
		{
			try
			{
				DoCall();
			}
			catch (RequestCancelledException)
			{
				isCancelled = true;
			}
			catch (Exception ex)
			{
				exception = ex;
			}

			if (exception == null)
			{
				status = Statuses.Completed;
				if (Completed != null)
					Completed(this, EventArgs.Empty);
			}
			else
			{
				status = Statuses.Failed;
				if (Failed != null)
					Failed(this, new ArhEventArgs(exception));
			}
		}
	}
}
