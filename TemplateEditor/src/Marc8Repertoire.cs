using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace TemplateEditor
{
	/// <summary>
	/// The characters MARC-8 can code, read once from Marc8Characters.txt beside the program
	/// (hex code or "first-last" range a line). A character is valid when it, or each part of its
	/// decomposed form, is one of them; the subfield delimiter and the blank marker are valid too.
	/// </summary>
	public static class Marc8Repertoire
	{
		private static int[] m_anFirst = null;
		private static int[] m_anLast = null;

		/// <summary>
		/// Loads the table from the folder; the first load is kept.
		/// </summary>
		public static void Load(string sFolder)
		{
			if (m_anFirst != null)
				return;
			ArrayList alFirst = new ArrayList();
			ArrayList alLast = new ArrayList();
			string sFile = Path.Combine(sFolder, "Marc8Characters.txt");
			foreach (string sLine in File.Exists(sFile) ? File.ReadAllLines(sFile) : new string[0])
			{
				if (sLine.Length == 0 || sLine.StartsWith("#"))
					continue;
				string[] saRange = sLine.Trim().Split('-');
				alFirst.Add(Int32.Parse(saRange[0], NumberStyles.HexNumber));
				alLast.Add(Int32.Parse(saRange[saRange.Length - 1], NumberStyles.HexNumber));
			}
			m_anLast = (int[])alLast.ToArray(typeof(int));
			m_anFirst = (int[])alFirst.ToArray(typeof(int));
		}

		private static bool Contains(int nCode)
		{
			int nIdx = Array.BinarySearch(m_anFirst, nCode);
			if (nIdx < 0)
				nIdx = ~nIdx - 1;
			return nIdx >= 0 && nCode <= m_anLast[nIdx];
		}

		/// <summary>
		/// True when the character (a surrogate pair counts as one) can be written in MARC-8.
		/// </summary>
		public static bool IsValid(string sCharacter)
		{
			if (sCharacter == UtilityLib.ALAChars.SubfieldDelimiter.ToString() || sCharacter == "\u220E"
				|| sCharacter == "\r" || sCharacter == "\n")
				return true;
			foreach (string sForm in new string[] { sCharacter, sCharacter.Normalize(NormalizationForm.FormD) })
			{
				bool bValid = true;
				for (int i = 0; i < sForm.Length && bValid; i += Char.IsSurrogatePair(sForm, i) ? 2 : 1)
					bValid = Contains(Char.ConvertToUtf32(sForm, i));
				if (bValid)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The MARC-8 form of a character that has none (a half-width or full-width
		/// letter): its canonical, else its compatibility, equivalent, when that can be written in
		/// MARC-8; null when there is none.
		/// </summary>
		public static string GetEquivalent(string sCharacter)
		{
			foreach (NormalizationForm form in new NormalizationForm[] { NormalizationForm.FormC, NormalizationForm.FormKC })
			{
				string sEquivalent = sCharacter.Normalize(form);
				if (sEquivalent != sCharacter && IsValid(sEquivalent))
					return sEquivalent;
			}
			return null;
		}
	}
}
