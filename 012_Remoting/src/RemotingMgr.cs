using System;
using System.Windows.Forms;
using OptionsLib;

namespace Remoting
{
	/// <summary>
	/// Starts requests to the remote services (the crosswalk conversion service).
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

		/// <summary>
		/// Calls the service; the service's answer is put in options.response.
		/// </summary>
		public void StartService(Service eService, CrosswalkOptions options)
		{
			throw new NotImplementedException();
		}
	}
}
