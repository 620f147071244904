using System;
using System.Windows.Forms;
using OptionsLib;

namespace Remoting
{
	/// <summary>
	/// Handler of the end of an asynchronous remote request.
	/// </summary>
	public delegate void RemoteRequestCompleteEventHandler(object sender, RemoteRequestCompleteEventArgs e);

	/// <summary>
	/// Starts requests to the remote services (the crosswalk conversion service). Creating it
	/// contacts nothing; a service is called only by StartService.
	/// </summary>
	public class RemotingMgr
	{
		/// <summary>
		/// The remote services.
		/// </summary>
		public enum Service
		{
			Crosswalk = 0
		}

		// base URL of the remote services, "" until set
		private string m_sServiceURL = "";

		public RemotingMgr()
		{
		}

		/// <summary>
		/// Raised when an asynchronous request ends.
		/// </summary>
		public event RemoteRequestCompleteEventHandler RemoteRequestComplete;

		/// <summary>
		/// Base URL of the remote services.
		/// </summary>
		public string ServiceURL
		{
			get { return m_sServiceURL; }
			set { m_sServiceURL = (value == null) ? "" : value; }
		}

		/// <summary>
		/// Raises RemoteRequestComplete with the service's answer.
		/// </summary>
		protected void OnRemoteRequestComplete(RemoteResponse response)
		{
			RemoteRequestCompleteEventHandler handler = RemoteRequestComplete;
			if (handler != null)
			{
				handler(this, new RemoteRequestCompleteEventArgs(response));
			}
		}

		/// <summary>
		/// Calls the service; the service's answer is put in options.response and handed to
		/// RemoteRequestComplete. The crosswalk answers with the one record converted from
		/// options.sourceFormat to options.targetFormat, or with the error.
		/// </summary>
		public void StartService(Service eService, CrosswalkOptions options)
		{
			RemoteResponse response = new RemoteResponse();
			string sError;
			byte[] abRecord = CrosswalkService.Convert(options.record, options.sourceFormat, options.targetFormat, out sError);
			if (abRecord != null)
			{
				response.status = RemoteResponse.Status.SUCCESS;
				response.crosswalkResponse = new CrosswalkResponse();
				response.crosswalkResponse.records = new byte[][] { abRecord };
			}
			else
			{
				response.status = RemoteResponse.Status.ERROR;
				response.sError = sError;
			}
			options.response = response;
			OnRemoteRequestComplete(response);
		}
	}
}
