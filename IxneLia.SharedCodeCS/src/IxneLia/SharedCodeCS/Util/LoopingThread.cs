using System;
using System.Threading;
using IxneLia.SharedCode2;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// A background thread that sleeps SleepMilliseconds, calls DoLoop, and again, until Stop.
	/// State is Executing while DoLoop runs, Running between passes and Stopped otherwise.
	/// </summary>
	public abstract class LoopingThread
	{
		private Thread thread;
		private string name = "";
		private int sleepMilliseconds = 1000;
		private States state = States.Stopped;
		private bool stopRequested;
		private object signal = new object();

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public int SleepMilliseconds
		{
			get { return sleepMilliseconds; }
			set { sleepMilliseconds = value; }
		}

		public States State
		{
			get { return state; }
		}

		/// <summary>
		/// One pass of the thread's work; false when the pass failed (the thread goes on).
		/// </summary>
		public abstract bool DoLoop();

		/// <summary>
		/// Starts the thread; does nothing while it is already running.
		/// </summary>
		public virtual void Start()
		{
			lock (signal)
			{
				if (state != States.Stopped)
				{
					return;
				}
				stopRequested = false;
				state = States.Running;
				thread = new Thread(new ThreadStart(Run));
				thread.Name = name;
				thread.IsBackground = true;
				thread.Start();
			}
		}

		/// <summary>
		/// Stops the thread and waits for a running pass to finish.
		/// </summary>
		public virtual void Stop()
		{
			Stop(true);
		}

		/// <summary>
		/// Stops the thread: it ends after the pass that is running, or at once when it sleeps.
		/// </summary>
		public virtual void Stop(bool waitForStop)
		{
			Thread running;
			lock (signal)
			{
				stopRequested = true;
				running = thread;
				Monitor.PulseAll(signal);
			}
			if (waitForStop && running != null && running != Thread.CurrentThread)
			{
				running.Join();
			}
		}

		private void Run()
		{
			try
			{
				while (true)
				{
					lock (signal)
					{
						if (!stopRequested)
						{
							Monitor.Wait(signal, sleepMilliseconds);
						}
						if (stopRequested)
						{
							break;
						}
						state = States.Executing;
					}
					try
					{
						if (!DoLoop())
						{
							Log.logEvent(name + ": the pass failed");
						}
					}
					catch (Exception e)
					{
						Log.logEvent(name + ": " + e.ToString());
					}
					state = States.Running;
				}
			}
			finally
			{
				lock (signal)
				{
					state = States.Stopped;
					thread = null;
				}
			}
		}
	}
}
