// Stand-in for the outside Z39.50 client library (Z3950SearchLib) the program uses for Tools >
// Z39.50: it connects to the target the options name (host, port, database), searches it and
// disconnects. No Z39.50 server can be had here, so the stand-in is its own target: a target's
// database is a file of MARC 21 records (ISO 2709, MARC-8 or UTF-8 as each leader says) named
// after the database, shipped beside this file and copied to the Z3950 folder beside the program
// (Sample.mrc, in MARC-8, for the database "Sample"). A search really reads that file and matches
// the records' fields for the Bib-1 use attribute asked for; the hits come back as the records'
// ISO 2709 octets, as a server sends them.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Z3950SearchLib
{
	/// <summary>
	/// A connection to a Z39.50 target.
	/// </summary>
	public class Z3950Connection
	{
		/// <summary>
		/// Bib-1 use attributes the targets are searched by.
		/// </summary>
		public enum UseAttribute
		{
			PersonalName = 1,
			Title = 4,
			ISBN = 7,
			ISSN = 8,
			LocalNumber = 12,
			Subject = 21,
			Author = 1003,
			Any = 1016
		}

		private const string TARGETS_FOLDER = "Z3950";
		private const string TARGET_FILE_EXTENSION = ".mrc";
		private const byte RECORD_TERMINATOR = 0x1D;
		private const char FIELD_TERMINATOR = '\x1E';
		private const char SUBFIELD_DELIMITER = '\x1F';

		private string m_sHost;
		private int m_nPort;
		private string m_sDatabase;
		/// <summary>
		/// The target's records (ISO 2709 octets) while connected; null otherwise.
		/// </summary>
		private ArrayList m_alRecords = null;

		public Z3950Connection(string sHost, int nPort, string sDatabase)
		{
			m_sHost = sHost;
			m_nPort = nPort;
			m_sDatabase = sDatabase;
		}

		/// <summary>
		/// The target as host:port/database.
		/// </summary>
		public string Target
		{
			get { return m_sHost + ":" + m_nPort.ToString() + "/" + m_sDatabase; }
		}

		public bool Connected
		{
			get { return m_alRecords != null; }
		}

		/// <summary>
		/// Connects to the target; throws Z3950Exception when it can't be reached.
		/// </summary>
		public void Connect()
		{
			string sFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), TARGETS_FOLDER);
			string sFile = Path.Combine(sFolder, (m_sDatabase == null ? "" : m_sDatabase) + TARGET_FILE_EXTENSION);
			if (String.IsNullOrEmpty(m_sHost) || String.IsNullOrEmpty(m_sDatabase) || !File.Exists(sFile))
			{
				throw new Z3950Exception("The Z39.50 target " + Target + " could not be reached.");
			}
			ArrayList alRecords = new ArrayList();
			byte[] abFile = File.ReadAllBytes(sFile);
			for (int nStart = 0, nEnd; nStart < abFile.Length; nStart = nEnd + 1)
			{
				nEnd = Array.IndexOf(abFile, RECORD_TERMINATOR, nStart);
				nEnd = (nEnd < 0) ? abFile.Length - 1 : nEnd;
				// A record is its leader and more, up to and with its terminator.
				if (nEnd - nStart > 24)
				{
					byte[] abRecord = new byte[nEnd - nStart + 1];
					Array.Copy(abFile, nStart, abRecord, 0, abRecord.Length);
					alRecords.Add(abRecord);
				}
			}
			m_alRecords = alRecords;
		}

		public void Disconnect()
		{
			m_alRecords = null;
		}

		/// <summary>
		/// Searches the target for the records whose fields of the use attribute hold every word
		/// of the term (an ISBN, ISSN or local number matches at the start, without hyphens).
		/// Returns the hits as ISO 2709 records.
		/// </summary>
		public byte[][] Search(UseAttribute eUse, string sTerm)
		{
			if (!Connected)
			{
				throw new Z3950Exception("Not connected to a Z39.50 target.");
			}
			string[] asWords = Words(sTerm);
			ArrayList alHits = new ArrayList();
			if (asWords.Length == 0)
			{
				return new byte[0][];
			}
			foreach (byte[] abRecord in m_alRecords)
			{
				string sIndexed = IndexedText(abRecord, eUse);
				bool bMatch = true;
				if (eUse == UseAttribute.ISBN || eUse == UseAttribute.ISSN || eUse == UseAttribute.LocalNumber)
				{
					// A number is one word however it is hyphenated.
					bMatch = (" " + String.Join(" ", Words(sIndexed.Replace("-", "")))).IndexOf(" " + String.Join("", Words(sTerm.Replace("-", "")))) >= 0;
				}
				else
				{
					string sFieldWords = " " + String.Join(" ", Words(sIndexed)) + " ";
					foreach (string sWord in asWords)
					{
						bMatch &= sFieldWords.IndexOf(" " + sWord + " ") >= 0;
					}
				}
				if (bMatch)
				{
					alHits.Add(abRecord);
				}
			}
			return (byte[][])alHits.ToArray(typeof(byte[]));
		}

		/// <summary>
		/// The text of the record's fields that the use attribute searches, fields separated by
		/// spaces.
		/// </summary>
		private static string IndexedText(byte[] abRecord, UseAttribute eUse)
		{
			StringBuilder sb = new StringBuilder();
			// The leader and the directory (12 characters an entry, up to the base address) are ASCII.
			string sRecord = Encoding.ASCII.GetString(abRecord);
			int nBase = int.Parse(sRecord.Substring(12, 5), CultureInfo.InvariantCulture);
			for (int nEntry = 24; nEntry + 12 <= nBase - 1; nEntry += 12)
			{
				string sTag = sRecord.Substring(nEntry, 3);
				int nLength = int.Parse(sRecord.Substring(nEntry + 3, 4), CultureInfo.InvariantCulture);
				int nStart = int.Parse(sRecord.Substring(nEntry + 7, 5), CultureInfo.InvariantCulture);
				if (!IsIndexed(sTag, eUse))
				{
					continue;
				}
				// A MARC-8 record's letters are ASCII; its diacritics and special characters are left
				// out of the words.
				string sField = (abRecord[9] == 'a') ? Encoding.UTF8.GetString(abRecord, nBase + nStart, nLength)
					: Regex.Replace(Encoding.GetEncoding(28591).GetString(abRecord, nBase + nStart, nLength), "[\u0080-\u00FF]", "");
				sField = sField.TrimEnd(FIELD_TERMINATOR);
				string[] asParts = sField.Split(SUBFIELD_DELIMITER);
				// A data field: indicators, then subfields (code and value); a control field: its data.
				for (int i = (asParts.Length > 1) ? 1 : 0; i < asParts.Length; i++)
				{
					sb.Append(' ').Append((asParts.Length > 1 && asParts[i].Length > 0) ? asParts[i].Substring(1) : asParts[i]);
				}
			}
			return sb.ToString();
		}

		private static bool IsIndexed(string sTag, UseAttribute eUse)
		{
			switch (eUse)
			{
				case UseAttribute.Title:
					return sTag == "130" || sTag == "240" || sTag == "245" || sTag == "246" || sTag == "440" || sTag == "490" || sTag == "730" || sTag == "740";
				case UseAttribute.PersonalName:
					return sTag == "100" || sTag == "600" || sTag == "700";
				case UseAttribute.Author:
					return sTag == "100" || sTag == "110" || sTag == "111" || sTag == "700" || sTag == "710" || sTag == "711";
				case UseAttribute.Subject:
					return sTag.StartsWith("6");
				case UseAttribute.ISBN:
					return sTag == "020";
				case UseAttribute.ISSN:
					return sTag == "022";
				case UseAttribute.LocalNumber:
					return sTag == "001";
				default:
					return sTag != "008";
			}
		}

		/// <summary>
		/// The words of a text: lower case, without marks, split at spaces and punctuation.
		/// </summary>
		private static string[] Words(string sText)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in (sText == null ? "" : sText).Normalize(NormalizationForm.FormD).ToLowerInvariant())
			{
				UnicodeCategory eCategory = CharUnicodeInfo.GetUnicodeCategory(c);
				if (eCategory == UnicodeCategory.NonSpacingMark)
				{
					continue;
				}
				sb.Append(Char.IsLetterOrDigit(c) ? c : ' ');
			}
			return sb.ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		}
	}

	/// <summary>
	/// A Z39.50 target could not be reached or refused a request.
	/// </summary>
	public class Z3950Exception : Exception
	{
		public Z3950Exception(string sMessage) : base(sMessage)
		{
		}
	}
}
