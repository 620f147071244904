using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// Settings kept in an XML file, by section and key.
	/// </summary>
	public class ProfileSettings
	{
		private string m_sFileName;

		public ProfileSettings(string sFileName)
		{
			m_sFileName = sFileName;
		}

		/// <summary>
		/// Returns the value of the key, or null if it is missing.
		/// </summary>
		public string GetSetting(string sSection, string sKey)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Reads an integer value; false (and nValue unchanged) if it is missing or not a number.
		/// </summary>
		public bool GetSetting(string sSection, string sKey, ref int nValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Reads a boolean value; false (and bValue unchanged) if it is missing or not a boolean.
		/// </summary>
		public bool GetSetting(string sSection, string sKey, ref bool bValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stores the value and writes the file.
		/// </summary>
		public void SaveSetting(string sSection, string sKey, string sValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stores the value without writing the file (see Serialize).
		/// </summary>
		public void StoreSettingNoWrite(string sSection, string sKey, string sValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stores an integer value without writing the file.
		/// </summary>
		public void StoreSettingNoWrite(string sSection, string sKey, int nValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stores a boolean value without writing the file.
		/// </summary>
		public void StoreSettingNoWrite(string sSection, string sKey, bool bValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// True if the key exists in the section.
		/// </summary>
		public bool DoesElementExist(string sSection, string sKey)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Removes the key without writing the file.
		/// </summary>
		public void DeleteElementNoWrite(string sSection, string sKey)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Writes the settings to the file.
		/// </summary>
		public void Serialize()
		{
			throw new NotImplementedException();
		}
	}
}
