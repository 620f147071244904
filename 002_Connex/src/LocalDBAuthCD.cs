using System;
using DataLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// The local database for authority constant data records.
	/// </summary>
	internal class LocalDBAuthCD : LocalDB
	{
		public LocalDBAuthCD(AppDesktop app) : base (app)
		{
			m_LocalFile = new AuthCDLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		/// <summary>
		/// Saves the new default local file in the dialog settings.
		/// </summary>
		/// 
		/// <param name="sNewDefault">The path to the new default file.</param>
		internal override void SaveNewDefaultToDialogSettings(string sNewDefault)
		{
			m_App.m_DialogSettings.SaveSetting("LocalFileManagerDlg", "DefaultAuthCDFile", sNewDefault);
		}

		/// <summary>
		/// Initializes the local DB with a default local file, and takes the default authority
		/// constant data record of that file into the user info.
		/// </summary>
		/// 
		/// <param name="sDefaultFile">Name of the default local file.</param>
		internal override bool Initialize(string sDefaultFile)
		{
			bool bSuccess = base.Initialize(sDefaultFile);
			if (bSuccess && m_App != null && m_App.m_UserInfo != null)
			{
				bSuccess = SwitchCDDefault();
			}
			return bSuccess;
		}

		/// <summary>
		/// Switches between Constant Data sets to the one set to the default.
		/// </summary>
		internal override bool SwitchCDDefault()
		{
			bool bSuccess = false;

			string sCDName = null;
			int nCDRule = 0;
			// Cleared before the read, so a failed read leaves no constant data default.
			m_App.m_UserInfo.DefaultLocalAuthConstantDataName = "";
			m_App.m_UserInfo.ApplyLocalAuthConstantDataRule = Utility.ApplyConstantDataFields.DoNotAdd;
			if (m_LocalFile.GetDefaultCDInfo(out sCDName, out nCDRule) == Db.Status.OK)
			{
				m_App.m_UserInfo.DefaultLocalAuthConstantDataName = sCDName;
				m_App.m_UserInfo.ApplyLocalAuthConstantDataRule = (Utility.ApplyConstantDataFields)nCDRule;
				bSuccess = true;
			}

			return bSuccess;
		}
	}
}
