// Stand-in for the online cataloguing host that the program logs on to (the real host can't be
// had). It answers the program's XML requests over HTTP on 127.0.0.1 and keeps its state in a
// SQLite file; every answer is worked out from the request and the stored data.
//
//     mono HostServer.exe <port> <data folder>
//
// How to add a transaction (each area in a file of its own: Host.Search.cs, Host.Records.cs, ...):
// - Declare the request and response classes in ConnexionUISchema (and their XmlElement lines
//   on connexionRequest.Item / connexionResponse.Item, and the RequestType member).
// - In your `partial class Host` file write `object Answer(xxxRequest request, Session session)`.
//   The dispatcher below finds it by the type of connexionRequest.Item and wraps what it returns
//   in a connexionResponse. `Answer(xxxRequest request)`, without a session, is only for requests
//   sent before logon (session id "0" in the path).
// - The path's last segment is the session id. A request on an unknown, ended or timed-out
//   session never reaches an Answer method: it gets HTTP 503 with a message, which HostUI turns
//   into SYSTEMUNAVAILABLE (Search looks for "503"; HostUI.SendRequest, the client helper for new
//   transactions, takes any failed read) and HostSession.ProcessWebErrors into the forced logoff.
// - Tables: write `void CreateXxxTables()` in your file; every method named Create*Tables runs at
//   start (CREATE TABLE IF NOT EXISTS), then HostSeed.xml fills a new data folder (Host.Seed.cs:
//   users, records). Query through m_Store (Store.cs), values as parameters @p0, @p1, ...; a db
//   column holds (int)databaseId. Session.InstitutionCode scopes per-institution rows; edit
//   sessions (NewEditSession, Host.Logon.cs) end with their session.
// - An exception thrown by an Answer method becomes a BadResponse carrying its message.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// The host stand-in: listener, dispatcher and the state the transactions share.
	/// </summary>
	internal partial class Host
	{
		private static readonly XmlSerializer m_reqSerializer = new XmlSerializer(typeof(connexionRequest));
		private static readonly XmlSerializer m_respSerializer = new XmlSerializer(typeof(connexionResponse));

		private Store m_Store;
		private HttpListener m_Listener;
		/// <summary>
		/// Request item type -> its Answer method.
		/// </summary>
		private Hashtable m_htAnswers = new Hashtable();

		internal static int Main(string[] args)
		{
			int nPort;
			if (args.Length != 2 || !int.TryParse(args[0], out nPort))
			{
				Console.Error.WriteLine("usage: mono HostServer.exe <port> <data folder>");
				return 2;
			}
			Host host = new Host(args[1]);
			host.Listen(nPort);
			return 0;
		}

		internal Host(string sDataFolder)
		{
			Directory.CreateDirectory(sDataFolder);
			m_Store = new Store(Path.Combine(sDataFolder, "host.db"));
			foreach (MethodInfo mi in typeof(Host).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				ParameterInfo[] pis = mi.GetParameters();
				if (mi.Name == "Answer" && pis.Length >= 1)
				{
					m_htAnswers[pis[0].ParameterType] = mi;
				}
				else if (mi.Name.StartsWith("Create") && mi.Name.EndsWith("Tables") && pis.Length == 0)
				{
					mi.Invoke(this, null);
				}
			}
			LoadSeed(Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "HostSeed.xml"));
		}

		private void Listen(int nPort)
		{
			m_Listener = new HttpListener();
			// The program may name this machine either way; both bind the loopback address only.
			m_Listener.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
			m_Listener.Prefixes.Add("http://localhost:" + nPort + "/");
			m_Listener.Start();
			Console.WriteLine("Host stand-in listening on http://localhost:" + nPort + "/");
			while (true)
			{
				HttpListenerContext context = m_Listener.GetContext();
				try
				{
					Handle(context);
				}
				catch (Exception x)
				{
					Console.Error.WriteLine(x);
				}
				finally
				{
					context.Response.Close();
				}
			}
		}

		/// <summary>
		/// Answers one POST: the session is the path's last segment, the body a connexionRequest.
		/// </summary>
		private void Handle(HttpListenerContext context)
		{
			string[] asSegments = context.Request.Url.AbsolutePath.Trim('/').Split('/');
			string sSessionID = asSegments[asSegments.Length - 1];
			object answer;
			connexionRequest request = null;
			try
			{
				request = (connexionRequest)m_reqSerializer.Deserialize(context.Request.InputStream);
			}
			catch (InvalidOperationException x)
			{
				answer = Bad("The request could not be read: " + x.Message);
				Reply(context, answer);
				return;
			}
			MethodInfo mi = (request.Item == null) ? null : (MethodInfo)m_htAnswers[request.Item.GetType()];
			if (mi == null)
			{
				answer = Bad("The host has no answer for " + request.RequestType + ".");
			}
			else if (mi.GetParameters().Length == 1)
			{
				answer = Invoke(mi, new object[] { request.Item });
			}
			else
			{
				Session session = FindSession(sSessionID);
				if (session == null)
				{
					byte[] abMessage = Encoding.UTF8.GetBytes("Session " + sSessionID + " is not active. Log on again.");
					context.Response.StatusCode = (int)HttpStatusCode.ServiceUnavailable;
					context.Response.OutputStream.Write(abMessage, 0, abMessage.Length);
					return;
				}
				answer = Invoke(mi, new object[] { request.Item, session });
			}
			Reply(context, answer);
		}

		private object Invoke(MethodInfo mi, object[] args)
		{
			try
			{
				return mi.Invoke(this, args);
			}
			catch (TargetInvocationException x)
			{
				Console.Error.WriteLine(x.InnerException);
				return Bad(x.InnerException.Message);
			}
		}

		private static void Reply(HttpListenerContext context, object answer)
		{
			connexionResponse response = new connexionResponse();
			response.Item = answer;
			context.Response.ContentType = "text/xml; charset=utf-8";
			m_respSerializer.Serialize(context.Response.OutputStream, response);
		}

		internal static BadResponse Bad(string sMessage)
		{
			BadResponse bad = new BadResponse();
			bad.diagnosticMessage = sMessage;
			return bad;
		}
	}
}
