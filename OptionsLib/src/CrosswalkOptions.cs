using System;
using System.Windows.Forms;

namespace OptionsLib
{
	/// <summary>
	/// Parameters and result of a call to the remote crosswalk service.
	/// </summary>
	public class CrosswalkOptions
	{
		public string sUserID;
		public string sPassword;

		public CrosswalkOptions()
		{
		}

		/// <summary>
		/// True when the service must not prompt the user.
		/// </summary>
		public bool bSilent { get; set; }
		/// <summary>
		/// The record to convert (a schema record object, or the data to import).
		/// </summary>
		public object record { get; set; }
		public string sourceFormat { get; set; }
		public string targetFormat { get; set; }
		public ConnexionUISchema.databaseId ndatabaseId { get; set; }
		/// <summary>
		/// The service's response, filled in by the call.
		/// </summary>
		public Remoting.RemoteResponse response { get; set; }
	}
}
