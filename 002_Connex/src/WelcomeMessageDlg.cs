using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Shows the host's welcome message after logon.
	/// </summary>
	internal class WelcomeMessageDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public WelcomeMessageDlg(AppDesktop app, UserInfo userInfo)
		{
			throw new NotImplementedException();
		}
	}
}
