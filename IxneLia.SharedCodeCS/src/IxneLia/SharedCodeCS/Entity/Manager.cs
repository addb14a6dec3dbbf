using System;
using IxneLia.SharedCodeCS;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity
{
	#region Manager
	/// -----------------------------------------------------------------------------
	/// <summary>
	/// The Manager class is an abstract class that
	/// all managers should inherit from.
	/// </summary>
	/// -----------------------------------------------------------------------------
	public class Manager
	{
		protected internal TransWrapper transWrapper;
		
		protected TransWrapper TransWrapper
		{
			get	{return this.transWrapper;}
		}


		#region Connection to Server Established - Event
		
		public class ConnectionToServerEstablishedArgs : EventArgs
		{
			/// <summary>
			/// Empty by default, so a handler sees an empty string when no server name was set.
			/// </summary>
			public string serverFQDN = "";
		}

		public delegate void ConnectionToServerEstablishedHandler(object sender, ConnectionToServerEstablishedArgs e);
		public event ConnectionToServerEstablishedHandler ConnectionToServerEstablished;
		protected virtual void OnConnectionToServerEstablished(ConnectionToServerEstablishedArgs e)
		{
			// With no subscribers the event field is null, so raising it would throw.
			if (ConnectionToServerEstablished != null)
				ConnectionToServerEstablished(this, e);
		}
		#endregion

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Manager()
		{
		}

		/// <summary>
		/// Creates the TransWrapper and listens for its server connection.
		/// </summary>
		public virtual void Initialize()
		{
			// Each call makes a new wrapper; an earlier wrapper stays subscribed to this manager's
			// handler.
			this.transWrapper = new TransWrapper();
			this.transWrapper.ConnectionToServerEstablished += new TransWrapper.ConnectionToServerEstablishedHandler(this.transWrapper_ConnectionToServerEstablished);
		}

		/// <summary>
		/// Relays the wrapper's event as this manager's own event type, copying the server name
		/// across.
		/// </summary>
		public void transWrapper_ConnectionToServerEstablished(object sender, TransWrapper.ConnectionToServerEstablishedArgs e)
			{
				ConnectionToServerEstablishedArgs args = new ConnectionToServerEstablishedArgs();
				args.serverFQDN = e.serverFQDN;
				this.OnConnectionToServerEstablished(args);
			}
  
		/// <summary>
		/// Destructor
		/// </summary>
		public virtual void Destroy()
		{
			// Command Manager to destroy components are here.
			this.transWrapper = null;
		}

		/// <summary>
		/// Start - Runs after Initialize
		/// </summary>
		public virtual void Start()
		{
		}

	}
	#endregion
}
