using System;
using System.Windows.Forms;

namespace Remoting
{
	/// <summary>
	/// Raised when an asynchronous remote request ends.
	/// </summary>
	public class RemoteRequestCompleteEventArgs : EventArgs
	{
		private RemoteResponse m_Response;

		public RemoteRequestCompleteEventArgs(RemoteResponse response)
		{
			m_Response = response;
		}

		/// <summary>
		/// The service's answer.
		/// </summary>
		public RemoteResponse Response
		{
			get { return m_Response; }
		}
	}
}
