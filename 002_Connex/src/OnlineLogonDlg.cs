using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks for the authorization and password to log on.
	/// </summary>
	internal class OnlineLogonDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public OnlineLogonDlg(AppDesktop app, string sTitle, string sMessage)
		{
			throw new NotImplementedException();
		}

		public string Authorization { get; set; }
		public string Password { get; set; }
	}
}
