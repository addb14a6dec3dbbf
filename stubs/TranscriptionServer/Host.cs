// Stand-in for the transcription web service cluster, a server that can't be had here.
// One process serves every node (default http://127.0.0.1:8080/ and http://127.0.0.1:8180/, or the
// ports given as arguments): an HttpListener per node hands each request to one ASP.NET application
// domain that runs TranscriptionService.asmx, so the nodes share one set of data.
// Each node answers GET <node>control/online, control/disabled and control/status; a disabled node
// answers every service call with the ServerDisabled fault (code 0). GET <node>control/stop ends the process.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace TranscriptionServer
{
	public class Host
	{
		private static Bridge bridge;
		private static Hashtable disabled = Hashtable.Synchronized(new Hashtable());
		private static ManualResetEvent stopped = new ManualResetEvent(false);

		public static int Main(string[] args)
		{
			string[] ports = args.Length > 0 ? args : new string[] { "8080", "8180" };
			string site = AppDomain.CurrentDomain.BaseDirectory;
			bridge = (Bridge)ApplicationHost.CreateApplicationHost(typeof(Bridge), "/", site);
			bridge.Prepare();
			ArrayList listeners = new ArrayList();
			foreach (string port in ports)
			{
				HttpListener listener = new HttpListener();
				listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
				listener.Start();
				listeners.Add(listener);
				new Thread(new ParameterizedThreadStart(Listen)) { IsBackground = true }.Start(listener);
				Console.WriteLine("Transcription server node on http://127.0.0.1:" + port + "/");
			}
			stopped.WaitOne();
			foreach (HttpListener listener in listeners)
				listener.Close();
			return 0;
		}

		private static void Listen(object o)
		{
			HttpListener listener = (HttpListener)o;
			try
			{
				while (true)
					ThreadPool.QueueUserWorkItem(new WaitCallback(Serve), listener.GetContext());
			}
			catch (Exception) { }
		}

		private static void Serve(object o)
		{
			HttpListenerContext ctx = (HttpListenerContext)o;
			HttpListenerResponse res = ctx.Response;
			try
			{
				string path = ctx.Request.Url.AbsolutePath;
				int port = ctx.Request.Url.Port;
				if (path.StartsWith("/control/"))
				{
					string cmd = path.Substring(9);
					if (cmd == "online") disabled.Remove(port);
					else if (cmd == "disabled") disabled[port] = true;
					else if (cmd == "stop") stopped.Set();
					Write(res, 200, "text/plain", Encoding.UTF8.GetBytes(disabled.ContainsKey(port) ? "disabled" : "online"));
					return;
				}
				if (disabled.ContainsKey(port))
				{
					Write(res, 500, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Bridge.FaultXml("0", "Server disabled")));
					return;
				}
				byte[] body;
				using (MemoryStream ms = new MemoryStream())
				{
					ctx.Request.InputStream.CopyTo(ms);
					body = ms.ToArray();
				}
				ArrayList headers = new ArrayList();
				foreach (string name in ctx.Request.Headers.AllKeys)
					headers.Add(new string[] { name, ctx.Request.Headers[name] });
				Bridge.Response r = bridge.Process(path.TrimStart('/'), ctx.Request.Url.Query.TrimStart('?'), ctx.Request.HttpMethod,
					(string[][])headers.ToArray(typeof(string[])), body, port);
				res.StatusCode = r.Status;
				foreach (string[] h in r.Headers)
				{
					if (h[0] == "Content-Length" || h[0] == "Transfer-Encoding" || h[0] == "Connection" || h[0] == "Server")
						continue;
					if (h[0] == "Content-Type") res.ContentType = h[1];
					else res.AddHeader(h[0], h[1]);
				}
				Write(res, r.Status, res.ContentType, r.Body);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				try { Write(res, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); }
				catch (Exception) { }
			}
		}

		private static void Write(HttpListenerResponse res, int status, string type, byte[] body)
		{
			res.StatusCode = status;
			res.ContentType = type;
			res.ContentLength64 = body.Length;
			res.OutputStream.Write(body, 0, body.Length);
			res.Close();
		}
	}

	/// <summary>
	/// Lives in the ASP.NET application domain and runs one request through HttpRuntime.
	/// </summary>
	public class Bridge : MarshalByRefObject
	{
		[Serializable]
		public class Response
		{
			public int Status = 200;
			public ArrayList Headers = new ArrayList();
			public byte[] Body;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void Prepare()
		{
			Store.Load(Path.Combine(HttpRuntime.AppDomainAppPath, "seed"));
		}

		public Response Process(string page, string query, string verb, string[][] headers, byte[] body, int port)
		{
			Request wr = new Request(page, query, verb, headers, body, port);
			HttpRuntime.ProcessRequest(wr);
			wr.Done.WaitOne();
			wr.Result.Body = wr.Output.ToArray();
			return wr.Result;
		}

		/// <summary>
		/// A SOAP 1.1 fault whose detail carries assInfo/ass/code as the client's ExceptionUtil reads it.
		/// </summary>
		public static string FaultXml(string code, string description)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
				+ "<faultcode>soap:Server</faultcode><faultstring>" + SecurityElementEscape(description) + "</faultstring><detail>"
				+ "<assInfo xmlns=\"http://tempuri.org/\"><ass><code>" + code + "</code><description>" + SecurityElementEscape(description)
				+ "</description></ass></assInfo></detail></soap:Fault></soap:Body></soap:Envelope>";
		}

		private static string SecurityElementEscape(string s)
		{
			return System.Security.SecurityElement.Escape(s);
		}

		private class Request : SimpleWorkerRequest
		{
			private string verb;
			private string[][] headers;
			private byte[] body;
			private int port;
			public MemoryStream Output = new MemoryStream();
			public Response Result = new Response();
			public ManualResetEvent Done = new ManualResetEvent(false);

			public Request(string page, string query, string verb, string[][] headers, byte[] body, int port)
				: base(page, query, TextWriter.Null)
			{
				this.verb = verb;
				this.headers = headers;
				this.body = body;
				this.port = port;
			}

			private string Header(string name)
			{
				foreach (string[] h in headers)
					if (String.Compare(h[0], name, true) == 0)
						return h[1];
				return null;
			}

			public override string GetHttpVerbName() { return verb; }
			public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
			public override string GetUnknownRequestHeader(string name) { return Header(name); }
			public override string[][] GetUnknownRequestHeaders() { return headers; }
			public override byte[] GetPreloadedEntityBody() { return body; }
			public override int GetPreloadedEntityBodyLength() { return body.Length; }
			public override int GetTotalEntityBodyLength() { return body.Length; }
			public override bool IsEntireEntityBodyIsPreloaded() { return true; }
			public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
			public override string GetRemoteAddress() { return "127.0.0.1"; }
			public override string GetLocalAddress() { return "127.0.0.1"; }
			public override int GetLocalPort() { return port; }
			public override string GetServerName() { return "127.0.0.1"; }
			public override void SendStatus(int statusCode, string statusDescription) { Result.Status = statusCode; }
			public override void SendKnownResponseHeader(int index, string value) { Result.Headers.Add(new string[] { GetKnownResponseHeaderName(index), value }); }
			public override void SendUnknownResponseHeader(string name, string value) { Result.Headers.Add(new string[] { name, value }); }
			public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
			/// <summary>
			/// Does nothing, so all output stays in Output and reaches the client only after
			/// EndOfRequest, unlike IIS, which sends flushed output as the request runs.
			/// </summary>
			public override void FlushResponse(bool finalFlush) { }
			public override void EndOfRequest() { Done.Set(); }
		}
	}
}
