using System;

namespace UtilityLib
{
	/// <summary>
	/// Encrypts and decrypts stored strings (logon authorization and password).
	/// </summary>
	public class Encrypt
	{
		public Encrypt()
		{
		}

		/// <summary>
		/// Returns the encrypted form of the string.
		/// </summary>
		public string enCryptStr(string sText)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the decrypted form of an encrypted string.
		/// </summary>
		public string deCryptStr(string sText)
		{
			throw new NotImplementedException();
		}
	}
}
