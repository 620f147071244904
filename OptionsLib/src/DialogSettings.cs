using System;
using UtilityLib;

namespace OptionsLib
{
	/// <summary>
	/// Settings each dialog keeps between uses (last file, last choices...), stored in the
	/// profile settings under the dialog's name.
	/// </summary>
	public class DialogSettings
	{
		private ProfileSettings m_ProfileSettings;

		public DialogSettings(ProfileSettings profileSettings)
		{
			m_ProfileSettings = profileSettings;
		}

		/// <summary>
		/// Reads a dialog's setting into sValue. Returns false, leaving sValue unchanged, when
		/// the setting is not stored.
		/// </summary>
		public bool GetSetting(string sDialog, string sKey, ref string sValue)
		{
			string s = m_ProfileSettings.GetSetting(sDialog, sKey);
			if (s == null)
			{
				return false;
			}
			sValue = s;
			return true;
		}

		public bool GetSetting(string sDialog, string sKey, ref bool bValue)
		{
			return m_ProfileSettings.GetSetting(sDialog, sKey, ref bValue);
		}

		public bool GetSetting(string sDialog, string sKey, ref int nValue)
		{
			return m_ProfileSettings.GetSetting(sDialog, sKey, ref nValue);
		}

		/// <summary>
		/// Stores a dialog's setting and writes the settings file.
		/// </summary>
		public void SaveSetting(string sDialog, string sKey, string sValue)
		{
			m_ProfileSettings.SaveSetting(sDialog, sKey, sValue);
		}

		public void SaveSetting(string sDialog, string sKey, bool bValue)
		{
			m_ProfileSettings.StoreSettingNoWrite(sDialog, sKey, bValue);
			m_ProfileSettings.Serialize();
		}

		public void SaveSetting(string sDialog, string sKey, int nValue)
		{
			m_ProfileSettings.StoreSettingNoWrite(sDialog, sKey, nValue);
			m_ProfileSettings.Serialize();
		}
	}
}
