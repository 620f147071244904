using System;
using System.Windows.Forms;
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
			throw new NotImplementedException();
		}

		public bool GetSetting(string sDialog, string sKey, ref bool bValue)
		{
			throw new NotImplementedException();
		}

		public bool GetSetting(string sDialog, string sKey, ref int nValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stores a dialog's setting.
		/// </summary>
		public void SaveSetting(string sDialog, string sKey, string sValue)
		{
			throw new NotImplementedException();
		}

		public void SaveSetting(string sDialog, string sKey, bool bValue)
		{
			throw new NotImplementedException();
		}

		public void SaveSetting(string sDialog, string sKey, int nValue)
		{
			throw new NotImplementedException();
		}
	}
}
