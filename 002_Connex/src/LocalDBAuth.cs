using System;
using DataLib;

namespace Connex
{
	/// <summary>
	/// The local database for authority records.
	/// </summary>
	internal class LocalDBAuth : LocalDB
	{
		public LocalDBAuth(AppDesktop app) : base (app)
		{
			m_LocalFile = new AuthLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		/// <summary>
		/// Saves the new default local file in the dialog settings.
		/// </summary>
		/// 
		/// <param name="sNewDefault">The path to the new default file.</param>
		internal override void SaveNewDefaultToDialogSettings(string sNewDefault)
		{
			m_App.m_DialogSettings.SaveSetting("LocalFileManagerDlg", "DefaultAuthFile", sNewDefault);
		}
	}
}
