using System;
using System.Windows.Forms;

namespace Remoting
{
	/// <summary>
	/// Answer of a remote service.
	/// </summary>
	public class RemoteResponse
	{
		/// <summary>
		/// Outcome of a request. Its name is also the key of its message text.
		/// </summary>
		public enum Status
		{
			SUCCESS = 0,
			ERROR = 1
		}

		public Status status;
		/// <summary>
		/// Error text, or null.
		/// </summary>
		public string sError;
		/// <summary>
		/// The crosswalk service's answer.
		/// </summary>
		public CrosswalkResponse crosswalkResponse;
	}
}
