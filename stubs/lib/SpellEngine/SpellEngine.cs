// Stand-in for the outside spell-check engine behind the record editor's Tools > Check Spelling.
// It knows the words of a plain word list (one word a line, "#" lines are comments) and of the
// user's dictionary file, and adds words to that file; it makes no suggestions.
using System;
using System.Collections;
using System.IO;

namespace SpellEngine
{
	/// <summary>
	/// Tells known words from unknown ones; case does not matter, nor a possessive "'s".
	/// </summary>
	public class SpellChecker
	{
		private Hashtable m_htWords = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private string m_sUserDictionaryFile = null;

		/// <summary>
		/// Loads the main word list and the user dictionary; a file that is missing has no words.
		/// </summary>
		public SpellChecker(string sWordListFile, string sUserDictionaryFile)
		{
			m_sUserDictionaryFile = sUserDictionaryFile;
			LoadWords(sWordListFile);
			LoadWords(sUserDictionaryFile);
		}

		private void LoadWords(string sFile)
		{
			if (sFile == null || !File.Exists(sFile))
				return;
			foreach (string sLine in File.ReadAllLines(sFile))
			{
				string sWord = sLine.Trim();
				if (sWord.Length > 0 && !sWord.StartsWith("#"))
					m_htWords[sWord] = sWord;
			}
		}

		public bool IsKnown(string sWord)
		{
			if (sWord.EndsWith("'s", StringComparison.OrdinalIgnoreCase))
				sWord = sWord.Substring(0, sWord.Length - 2);
			return m_htWords.ContainsKey(sWord);
		}

		/// <summary>
		/// Adds the word to the user dictionary file, which is made when missing.
		/// </summary>
		public void AddToUserDictionary(string sWord)
		{
			if (IsKnown(sWord) || m_sUserDictionaryFile == null)
				return;
			m_htWords[sWord] = sWord;
			File.AppendAllText(m_sUserDictionaryFile, sWord + Environment.NewLine);
		}
	}
}
