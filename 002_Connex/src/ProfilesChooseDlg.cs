using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Chooses the profile to start with.
	/// </summary>
	internal class ProfilesChooseDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public ProfilesChooseDlg(AppDesktop app, string sProfileName)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The profile chosen.
		/// </summary>
		public string ProfileName { get; set; }
	}
}
