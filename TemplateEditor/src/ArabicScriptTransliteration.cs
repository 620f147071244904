using System;
using System.Text;

namespace TemplateEditor
{
	/// <summary>
	/// Turns Arabic and Persian text romanized after the ALA-LC tables back into Arabic script:
	/// consonants and long vowels become letters, short vowels are left out, a doubled consonant
	/// is written once, "al-" and the one-letter prefixes join the next word, a final "ah" is
	/// tāʼ marbūṭah (Arabic) or hāʼ (Persian). Subfield delimiters and codes stay as they are.
	/// </summary>
	public static class ArabicScriptTransliteration
	{
		/// <summary>
		/// Romanized letters, decomposed (NFD) and lower case, with their Arabic letter; longer
		/// sequences come first. Both languages share these.
		/// </summary>
		private static readonly string[,] m_saCommon = {
			{ "a\u0304", "\u0627" }, { "i\u0304", "\u064A" }, { "u\u0304", "\u0648" }, { "a\u0301", "\u0649" },
			{ "h\u0323", "\u062D" }, { "s\u0323", "\u0635" }, { "d\u0323", "\u0636" }, { "t\u0323", "\u0637" },
			{ "z\u0323", "\u0638" }, { "s\u0304", "\u062B" }, { "z\u0331", "\u0630" }, { "z\u0307", "\u0636" },
			{ "t\u0324", "\u0637" }, { "z\u0324", "\u0638" },
			{ "kh", "\u062E" }, { "sh", "\u0634" }, { "gh", "\u063A" },
			{ "b", "\u0628" }, { "t", "\u062A" }, { "j", "\u062C" }, { "d", "\u062F" }, { "r", "\u0631" },
			{ "z", "\u0632" }, { "s", "\u0633" }, { "f", "\u0641" }, { "q", "\u0642" }, { "k", "\u0643" },
			{ "l", "\u0644" }, { "m", "\u0645" }, { "n", "\u0646" }, { "h", "\u0647" }, { "w", "\u0648" },
			{ "y", "\u064A" }, { "\u02BB", "\u0639" }, { "\u2018", "\u0639" }
		};
		private static readonly string[,] m_saArabicOnly = { { "th", "\u062B" }, { "dh", "\u0630" } };
		private static readonly string[,] m_saPersianOnly = {
			{ "ch", "\u0686" }, { "zh", "\u0698" }, { "p", "\u067E" }, { "g", "\u06AF" }, { "v", "\u0648" },
			{ "k", "\u06A9" }, { "y", "\u06CC" }, { "i\u0304", "\u06CC" }
		};
		private static readonly string[] m_saPrefixes = { "wa", "fa", "bi", "li", "ka" };
		private const string m_sHamza = "\u02BC\u2019";
		private const string m_sShortVowels = "aiueo";
		private const char m_chPrime = '\u02B9';

		/// <summary>
		/// Returns the field text in Arabic script. Text between a subfield delimiter and the next
		/// is changed, the delimiter and its code letter are kept.
		/// </summary>
		public static string Transliterate(string sText, bool bPersian)
		{
			if (sText == null)
				return null;
			string[] saParts = sText.Split(UtilityLib.ALAChars.SubfieldDelimiter);
			StringBuilder sb = new StringBuilder(TransliterateData(saParts[0], bPersian));
			for (int i = 1; i < saParts.Length; i++)
			{
				sb.Append(UtilityLib.ALAChars.SubfieldDelimiter);
				if (saParts[i].Length > 0)
					sb.Append(saParts[i][0]).Append(TransliterateData(saParts[i].Substring(1), bPersian));
			}
			return sb.ToString();
		}

		/// <summary>
		/// True when the text holds romanized letters (Latin script) and no Arabic script.
		/// </summary>
		public static bool IsRomanized(string sText)
		{
			string sScripts = UtilityLib.Utility.GetScripts(sText, false);
			return sScripts == "(B";
		}

		private static string TransliterateData(string sData, bool bPersian)
		{
			string sText = sData.Normalize(NormalizationForm.FormD).ToLowerInvariant();
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < sText.Length)
			{
				if (IsWordChar(sText[i]))
				{
					int nEnd = i;
					while (nEnd < sText.Length && (IsWordChar(sText[nEnd]) || (sText[nEnd] == '-' && nEnd + 1 < sText.Length && IsWordChar(sText[nEnd + 1]))))
						nEnd++;
					string sWord = sText.Substring(i, nEnd - i);
					bool bBeforeArticle = sText.Substring(nEnd).TrimStart(' ').StartsWith("al-");
					sb.Append(TransliterateWord(sWord, bPersian, bBeforeArticle));
					i = nEnd;
				}
				else
				{
					char ch = sText[i];
					if (ch == ',')
						ch = '\u060C';
					else if (ch == ';')
						ch = '\u061B';
					else if (ch == '?')
						ch = '\u061F';
					sb.Append(ch);
					i++;
				}
			}
			return sb.ToString().Normalize(NormalizationForm.FormC);
		}

		private static bool IsWordChar(char ch)
		{
			return Char.IsLetter(ch) || Char.GetUnicodeCategory(ch) == System.Globalization.UnicodeCategory.NonSpacingMark
				|| m_sHamza.IndexOf(ch) >= 0 || ch == '\u02BB' || ch == '\u2018' || ch == m_chPrime;
		}

		/// <summary>
		/// One word, with its hyphenated prefixes: "al-" is the article, "wa-", "bi-" ... the
		/// one-letter prefixes; a Persian "-i" (izafe) after a word is left out.
		/// </summary>
		private static string TransliterateWord(string sWord, bool bPersian, bool bBeforeArticle)
		{
			StringBuilder sb = new StringBuilder();
			string[] saParts = sWord.Split('-');
			for (int n = 0; n < saParts.Length; n++)
			{
				string sPart = saParts[n];
				bool bLast = n == saParts.Length - 1;
				if (sPart.Length == 0)
					continue;
				if (!bLast && sPart == "al")
					sb.Append(bPersian || sb.Length == 0 || sb.ToString() != "\u0644" ? "\u0627\u0644" : "\u0644");
				else if (!bLast && Array.IndexOf(m_saPrefixes, sPart) >= 0)
					sb.Append(Letters(sPart.Substring(0, 1), bPersian));
				else if (bPersian && n > 0 && (sPart == "i" || sPart == "yi"))
					sb.Append(sPart == "yi" ? "\u06CC" : "");
				else if (sPart == "all\u0101h".Normalize(NormalizationForm.FormD) || sPart == "lill\u0101h".Normalize(NormalizationForm.FormD))
					sb.Append(sPart.StartsWith("li") ? "\u0644\u0644\u0647" : "\u0627\u0644\u0644\u0647");
				else
					sb.Append(Stem(sPart, bPersian, bLast && bBeforeArticle));
			}
			return sb.ToString();
		}

		/// <summary>
		/// A word without prefixes. A vowel that starts the word is written on an alif (with hamza
		/// in Arabic), a final "ah" (or "at" before an article) is the feminine ending.
		/// </summary>
		private static string Stem(string sStem, bool bPersian, bool bBeforeArticle)
		{
			StringBuilder sb = new StringBuilder();
			string sRest = sStem;
			string sFinal = "";
			if (sRest.Length > 2 && (sRest.EndsWith("ah") || (bBeforeArticle && !bPersian && sRest.EndsWith("at"))))
			{
				sRest = sRest.Substring(0, sRest.Length - 2);
				sFinal = bPersian ? "\u0647" : "\u0629";
			}
			else if (!bPersian && sRest.Length > 3 && sRest.EndsWith("a\u0304h"))
			{
				// "āh" is an alif and tāʼ marbūṭah (ḥayāh).
				sRest = sRest.Substring(0, sRest.Length - 1);
				sFinal = "\u0629";
			}
			int i = 0;
			if (sRest.Length > 0 && (m_sShortVowels.IndexOf(sRest[0]) >= 0))
			{
				bool bLong = sRest.Length > 1 && sRest[1] == '\u0304';
				char chVowel = sRest[0];
				if (bPersian)
					sb.Append(bLong && chVowel == 'a' ? "\u0622" : "\u0627");
				else if (bLong && chVowel == 'a')
					sb.Append("\u0622");
				else
					sb.Append(chVowel == 'i' ? "\u0625" : "\u0623");
				i = bLong && chVowel == 'a' ? 2 : 1;
				if (bLong && chVowel != 'a')
					i = 0;
			}
			string sLast = null;
			while (i < sRest.Length)
			{
				char ch = sRest[i];
				if (ch == m_chPrime)
				{
					sLast = null;
					i++;
					continue;
				}
				if (m_sHamza.IndexOf(ch) >= 0)
				{
					sb.Append(HamzaSeat(sRest, i));
					sLast = null;
					i++;
					continue;
				}
				if (m_sShortVowels.IndexOf(ch) >= 0 && !(i + 1 < sRest.Length && (sRest[i + 1] == '\u0304' || sRest[i + 1] == '\u0301')))
				{
					sLast = null;
					i++;
					continue;
				}
				int nLength;
				string sLetter = Match(sRest, i, bPersian, out nLength);
				if (sLetter == null)
				{
					// Marks of no letter of the tables are dropped, other characters kept.
					if (Char.GetUnicodeCategory(ch) != System.Globalization.UnicodeCategory.NonSpacingMark)
						sb.Append(ch);
					sLast = null;
					i++;
					continue;
				}
				// A doubled consonant (shaddah), and the "īy" and "ūw" of a doubled yāʼ or wāw,
				// are written once.
				if (sLetter != sLast)
					sb.Append(sLetter);
				sLast = sLetter;
				i += nLength;
			}
			sb.Append(sFinal);
			return sb.ToString();
		}

		/// <summary>
		/// The seat of a hamza inside a word: on a yāʼ next to i, on a wāw next to u, on an alif
		/// after a; otherwise alone.
		/// </summary>
		private static string HamzaSeat(string sWord, int i)
		{
			char chBefore = (i > 0) ? sWord[i - 1] : ' ';
			char chAfter = (i + 1 < sWord.Length) ? sWord[i + 1] : ' ';
			bool bLongBefore = chBefore == '\u0304';
			if (bLongBefore && i > 1)
				chBefore = sWord[i - 2];
			if (chAfter == 'i' || (chBefore == 'i' && !bLongBefore))
				return "\u0626";
			if (chAfter == 'u' || (chBefore == 'u' && !bLongBefore))
				return "\u0624";
			if (chBefore == 'a' && !bLongBefore)
				return "\u0623";
			return "\u0621";
		}

		/// <summary>
		/// The Arabic letter of the longest romanized letter at position i; null when none.
		/// </summary>
		private static string Match(string sWord, int i, bool bPersian, out int nLength)
		{
			string sLetter = null;
			nLength = 1;
			foreach (string[,] saTable in new string[][,] { m_saCommon, bPersian ? m_saPersianOnly : m_saArabicOnly })
			{
				for (int n = 0; n < saTable.GetLength(0); n++)
				{
					string sRoman = saTable[n, 0];
					if ((sLetter == null || sRoman.Length >= nLength) && String.CompareOrdinal(sWord, i, sRoman, 0, sRoman.Length) == 0)
					{
						nLength = sRoman.Length;
						sLetter = saTable[n, 1];
					}
				}
			}
			return sLetter;
		}

		private static string Letters(string sRoman, bool bPersian)
		{
			int nLength;
			string sLetter = Match(sRoman, 0, bPersian, out nLength);
			return (sLetter == null) ? sRoman : sLetter;
		}
	}
}
