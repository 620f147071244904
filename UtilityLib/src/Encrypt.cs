using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UtilityLib
{
	/// <summary>
	/// Encrypts and decrypts stored strings (logon authorization and password), so they are not
	/// readable in the profile files or on the wire. AES with a key derived from a fixed
	/// application string; the encrypted form is Base64 of a random IV followed by the cipher
	/// text. The host stand-in compiles this file too, so it uses no other project type.
	/// </summary>
	public class Encrypt
	{
		private const string KEY_PHRASE = "Connex client stored logon information";
		private static readonly byte[] m_abSalt = Encoding.UTF8.GetBytes("Connex.UtilityLib.Encrypt");
		private static byte[] m_abKey = null;
		private static readonly object m_KeyLock = new object();

		public Encrypt()
		{
		}

		/// <summary>
		/// Returns the encrypted form of the string (an empty or null string stays empty).
		/// </summary>
		public string enCryptStr(string sText)
		{
			if (sText == null || sText == "")
			{
				return "";
			}
			using (Aes aes = CreateAes())
			{
				aes.GenerateIV();
				byte[] abPlain = Encoding.UTF8.GetBytes(sText);
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						cs.Write(abPlain, 0, abPlain.Length);
						cs.FlushFinalBlock();
					}
					return Convert.ToBase64String(ms.ToArray());
				}
			}
		}

		/// <summary>
		/// Returns the decrypted form of an encrypted string (an empty or null string stays
		/// empty). Throws FormatException or CryptographicException when sText was not made by
		/// enCryptStr.
		/// </summary>
		public string deCryptStr(string sText)
		{
			if (sText == null || sText.Trim() == "")
			{
				return "";
			}
			byte[] abData = Convert.FromBase64String(sText.Trim());
			using (Aes aes = CreateAes())
			{
				int nIVLength = aes.BlockSize / 8;
				if (abData.Length <= nIVLength)
				{
					throw new CryptographicException("The encrypted text is too short.");
				}
				byte[] abIV = new byte[nIVLength];
				Array.Copy(abData, 0, abIV, 0, nIVLength);
				aes.IV = abIV;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] abPlain = decryptor.TransformFinalBlock(abData, nIVLength, abData.Length - nIVLength);
					return Encoding.UTF8.GetString(abPlain);
				}
			}
		}

		private static Aes CreateAes()
		{
			Aes aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			aes.Key = GetKey();
			return aes;
		}

		private static byte[] GetKey()
		{
			lock (m_KeyLock)
			{
				if (m_abKey == null)
				{
					using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(KEY_PHRASE, m_abSalt, 1000))
					{
						m_abKey = derive.GetBytes(32);
					}
				}
				return m_abKey;
			}
		}
	}
}
