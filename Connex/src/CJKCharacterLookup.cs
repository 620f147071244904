using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace Connex
{
	/// <summary>
	/// The characters of the CJK entry toolbar: Chinese characters for a Pinyin (PY), Wade-Giles
	/// (WG) or Tsang-chieh (TC) code, read from CJKPinyin.txt and CJKTsangChieh.txt beside the
	/// program; hiragana (JH) and katakana (JK) for modified Hepburn (HP); hangul (KH) for
	/// McCune-Reischauer (MR).
	/// </summary>
	internal static class CJKCharacterLookup
	{
		private static Hashtable m_htPinyin = null;
		private static Hashtable m_htTsangChieh = null;

		/// <summary>
		/// The characters for the code in the script, each a string; none for a method that does
		/// not write the script.
		/// </summary>
		public static string[] Find(string sCode, string sMethod, string sScript, string sFolder)
		{
			string sKey = Simplify(sCode);
			ArrayList alFound = new ArrayList();
			if (sScript == "CC" && (sMethod == "PY" || sMethod == "WG"))
			{
				m_htPinyin = LoadTable(m_htPinyin, Path.Combine(sFolder, "CJKPinyin.txt"));
				AddCharacters(alFound, (string)m_htPinyin[(sMethod == "WG") ? WadeGilesToPinyin(sKey) : sKey]);
			}
			else if (sScript == "CC" && sMethod == "TC")
			{
				m_htTsangChieh = LoadTable(m_htTsangChieh, Path.Combine(sFolder, "CJKTsangChieh.txt"));
				AddCharacters(alFound, (string)m_htTsangChieh[sKey]);
			}
			else if ((sScript == "JH" || sScript == "JK") && sMethod == "HP")
			{
				string sKana = HepburnToKana(sCode.Normalize(NormalizationForm.FormC).ToLowerInvariant(), sScript == "JK");
				if (sKana != null)
					alFound.Add(sKana);
			}
			else if (sScript == "KH" && sMethod == "MR")
			{
				string sHangul = McCuneReischauerToHangul(sCode.Normalize(NormalizationForm.FormC).ToLowerInvariant());
				if (sHangul != null)
					alFound.Add(sHangul);
			}
			return (string[])alFound.ToArray(typeof(string));
		}

		/// <summary>
		/// Lower case, without tone marks or numbers, ü written v.
		/// </summary>
		private static string Simplify(string sCode)
		{
			StringBuilder sb = new StringBuilder();
			string sText = sCode.Trim().ToLowerInvariant().Replace("u:", "v").Replace("\u00FC", "v").Replace("u\u0308", "v");
			foreach (char ch in sText.Normalize(NormalizationForm.FormD))
			{
				if (Char.IsLetter(ch) || ch == '\'' || ch == '\u2018' || ch == '\u02BB')
					sb.Append(ch == '\u2018' || ch == '\u02BB' ? '\'' : ch);
			}
			return sb.ToString();
		}

		private static Hashtable LoadTable(Hashtable htTable, string sFile)
		{
			if (htTable != null)
				return htTable;
			htTable = new Hashtable();
			foreach (string sLine in File.Exists(sFile) ? File.ReadAllLines(sFile) : new string[0])
			{
				string[] saParts = sLine.Split('\t');
				if (saParts.Length == 2 && !sLine.StartsWith("#"))
					htTable[saParts[0]] = saParts[1];
			}
			return htTable;
		}

		private static void AddCharacters(ArrayList alFound, string sCharacters)
		{
			for (int i = 0; sCharacters != null && i < sCharacters.Length; i += Char.IsSurrogatePair(sCharacters, i) ? 2 : 1)
				alFound.Add(sCharacters.Substring(i, Char.IsSurrogatePair(sCharacters, i) ? 2 : 1));
		}

		/// <summary>
		/// A Wade-Giles syllable (apostrophe for aspiration, ü as v) in Pinyin.
		/// </summary>
		internal static string WadeGilesToPinyin(string sSyllable)
		{
			string s = sSyllable;
			// Syllables written whole.
			switch (s)
			{
				case "erh": return "er";
				case "tzu": case "tsu": return "zi";
				case "tz'u": case "ts'u": return "ci";
				case "ssu": case "szu": return "si";
				case "yu": return "you";
				case "yv": return "yu";
				case "yvan": return "yuan";
				case "yveh": return "yue";
				case "yvn": return "yun";
			}
			// Initials: aspirated (with ') and plain.
			string[,] saInitials = {
				{ "ch'", "ch" }, { "ts'", "c" }, { "tz'", "c" }, { "k'", "k" }, { "p'", "p" }, { "t'", "t" },
				{ "ch", "zh" }, { "ts", "z" }, { "tz", "z" }, { "hs", "x" }, { "sh", "sh" }, { "j", "r" },
				{ "k", "g" }, { "p", "b" }, { "t", "d" } };
			string sInitial = "";
			for (int i = 0; i < saInitials.GetLength(0); i++)
			{
				if (s.StartsWith(saInitials[i, 0]))
				{
					sInitial = saInitials[i, 1];
					s = s.Substring(saInitials[i, 0].Length);
					break;
				}
			}
			if (sInitial.Length == 0 && s.Length > 0 && !"aeiouvwy".Contains(s.Substring(0, 1)))
			{
				sInitial = s.Substring(0, 1);
				s = s.Substring(1);
			}
			// Before i and ü (not the ih of chih), ch and ch' are j and q.
			bool bPalatal = (s.StartsWith("i") || s.StartsWith("v")) && s != "ih";
			if (bPalatal && sInitial == "zh")
				sInitial = "j";
			else if (bPalatal && sInitial == "ch")
				sInitial = "q";
			// Finals.
			if (s == "ih")
				s = "i";
			else if (s == "ung")
				s = "ong";
			else if (s == "iung")
				s = "iong";
			else if (s == "o" && (sInitial == "g" || sInitial == "k" || sInitial == "h"))
				s = "e";
			s = s.Replace("ieh", "ie").Replace("ien", "ian").Replace("veh", "ve").Replace("uei", "ui");
			// After j, q, x and y, ü is written u.
			if (sInitial == "j" || sInitial == "q" || sInitial == "x")
				s = s.Replace("v", "u");
			return sInitial + s;
		}

		/// <summary>
		/// Modified Hepburn syllables in hiragana (in katakana with bKatakana): a doubled
		/// consonant is a small tsu, n not before a vowel or y is n, a macron a long vowel. Null
		/// when a part is no syllable.
		/// </summary>
		internal static string HepburnToKana(string sRomaji, bool bKatakana)
		{
			string[] saSyllables = ("a,i,u,e,o,ka,ki,ku,ke,ko,sa,shi,su,se,so,ta,chi,tsu,te,to,na,ni,nu,ne,no,"
				+ "ha,hi,fu,he,ho,ma,mi,mu,me,mo,ya,yu,yo,ra,ri,ru,re,ro,wa,wo,ga,gi,gu,ge,go,za,ji,zu,ze,zo,"
				+ "da,de,do,ba,bi,bu,be,bo,pa,pi,pu,pe,po").Split(',');
			const string sKana = "\u3042\u3044\u3046\u3048\u304A\u304B\u304D\u304F\u3051\u3053\u3055\u3057\u3059\u305B\u305D"
				+ "\u305F\u3061\u3064\u3066\u3068\u306A\u306B\u306C\u306D\u306E\u306F\u3072\u3075\u3078\u307B"
				+ "\u307E\u307F\u3080\u3081\u3082\u3084\u3086\u3088\u3089\u308A\u308B\u308C\u308D\u308F\u3092"
				+ "\u304C\u304E\u3050\u3052\u3054\u3056\u3058\u305A\u305C\u305E\u3060\u3067\u3069"
				+ "\u3070\u3073\u3076\u3079\u307C\u3071\u3074\u3077\u307A\u307D";
			const string sLongVowels = "\u0101\u012B\u016B\u0113\u014D";
			string s = sRomaji.Replace("-", "");
			for (int n = 0; n < sLongVowels.Length; n++)
				s = s.Replace(sLongVowels.Substring(n, 1), "aiueo".Substring(n, 1) + "^");
			StringBuilder sb = new StringBuilder();
			char chVowel = 'a';
			int i = 0;
			while (i < s.Length)
			{
				char ch = s[i];
				if (ch == '\'')
				{
					i++;
				}
				else if (ch == '^')
				{
					// The vowel again (o as u), or the long vowel mark in katakana.
					sb.Append(bKatakana ? '\u30FC' : (chVowel == 'o') ? '\u3046' : sKana["aiueo".IndexOf(chVowel)]);
					i++;
				}
				else if (ch == 'n' && (i + 1 == s.Length || "aiueoy".IndexOf(s[i + 1]) < 0))
				{
					sb.Append('\u3093');
					i++;
				}
				else if (i + 1 < s.Length && ((s[i + 1] == ch && "aiueon".IndexOf(ch) < 0) || (ch == 't' && s[i + 1] == 'c')))
				{
					sb.Append('\u3063');
					i++;
				}
				else
				{
					// The longest syllable, plain or contracted (an i-column kana and a small ya,
					// yu or yo: kya, sha, cha, ja).
					string sFound = null;
					int nLength = 0;
					for (int n = 0; n < saSyllables.Length; n++)
					{
						string sSyllable = saSyllables[n];
						if (sSyllable.Length > nLength && String.CompareOrdinal(s, i, sSyllable, 0, sSyllable.Length) == 0)
						{
							sFound = sKana[n].ToString();
							nLength = sSyllable.Length;
						}
						if (sSyllable.Length < 2 || !sSyllable.EndsWith("i"))
							continue;
						string sStem = sSyllable.Substring(0, sSyllable.Length - 1);
						bool bPalatal = sStem == "sh" || sStem == "ch" || sStem == "j";
						foreach (string sEnd in bPalatal ? new string[] { "a", "u", "o" } : new string[] { "ya", "yu", "yo" })
						{
							string sContracted = sStem + sEnd;
							if (sContracted.Length > nLength && String.CompareOrdinal(s, i, sContracted, 0, sContracted.Length) == 0)
							{
								sFound = sKana[n].ToString() + "\u3083\u3085\u3087"["auo".IndexOf(sEnd[sEnd.Length - 1])];
								nLength = sContracted.Length;
							}
						}
					}
					if (sFound == null)
						return null;
					sb.Append(sFound);
					chVowel = s[i + nLength - 1];
					i += nLength;
				}
			}
			if (bKatakana)
			{
				for (int n = 0; n < sb.Length; n++)
				{
					if (sb[n] >= '\u3041' && sb[n] <= '\u3096')
						sb[n] = (char)(sb[n] + 0x60);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// McCune-Reischauer syllables (written together, or apart with hyphens or blanks) in
		/// hangul; null when a part is no syllable.
		/// </summary>
		internal static string McCuneReischauerToHangul(string sRomanized)
		{
			// Initials in hangul order, vowels in hangul order, finals as MR writes them.
			string[][] aasInitials = {
				new string[] { "k", "g" }, new string[] { "kk" }, new string[] { "n" }, new string[] { "t", "d" },
				new string[] { "tt" }, new string[] { "r", "l" }, new string[] { "m" }, new string[] { "p", "b" },
				new string[] { "pp" }, new string[] { "s", "sh" }, new string[] { "ss" }, new string[] { "" },
				new string[] { "ch", "j" }, new string[] { "tch" }, new string[] { "ch'" }, new string[] { "k'" },
				new string[] { "t'" }, new string[] { "p'" }, new string[] { "h" } };
			string[] asVowels = { "a", "ae", "ya", "yae", "\u014F", "e", "y\u014F", "ye", "o", "wa", "wae", "oe", "yo", "u",
				"w\u014F", "we", "wi", "yu", "\u016D", "\u016Di", "i" };
			string[] asFinals = { "", "k", "", "", "n", "", "", "t", "l", "", "", "", "", "", "", "", "m", "p", "", "", "", "ng" };
			string s = sRomanized.Replace("\u2019", "'").Replace("\u02BC", "'");
			StringBuilder sb = new StringBuilder();
			int i = 0;
			while (i < s.Length)
			{
				if (s[i] == '-' || s[i] == ' ')
				{
					i++;
					continue;
				}
				// The longest initial, then the longest vowel after it.
				int nBestInitial = -1, nBestVowel = -1, nRead = 0;
				for (int nInitial = 0; nInitial < aasInitials.Length; nInitial++)
				{
					foreach (string sInitial in aasInitials[nInitial])
					{
						if (String.CompareOrdinal(s, i, sInitial, 0, sInitial.Length) != 0)
							continue;
						for (int nVowel = 0; nVowel < asVowels.Length; nVowel++)
						{
							int nLength = sInitial.Length + asVowels[nVowel].Length;
							if (nLength > nRead && String.CompareOrdinal(s, i + sInitial.Length, asVowels[nVowel], 0, asVowels[nVowel].Length) == 0)
							{
								nBestInitial = nInitial;
								nBestVowel = nVowel;
								nRead = nLength;
							}
						}
					}
				}
				if (nBestVowel < 0)
					return null;
				i += nRead;
				// A final unless a vowel follows it (then it starts the next syllable).
				int nFinal = 0;
				for (int n = asFinals.Length - 1; n > 0; n--)
				{
					string sFinal = asFinals[n];
					if (sFinal.Length > 0 && String.CompareOrdinal(s, i, sFinal, 0, sFinal.Length) == 0
						&& (i + sFinal.Length == s.Length || !"aeiouwy\u014F\u016D".Contains(s.Substring(i + sFinal.Length, 1))))
					{
						nFinal = n;
						i += sFinal.Length;
						break;
					}
				}
				sb.Append((char)(0xAC00 + (nBestInitial * 21 + nBestVowel) * 28 + nFinal));
				if (i < s.Length && s[i] == '\'')
					i++;
			}
			return (sb.Length > 0) ? sb.ToString() : null;
		}
	}
}
