// Stand-in for the outside macro language engine (the runtime that records, compiles and runs the
// user's macros), which the main window keeps in AppDesktop.m_Oml. The engine itself is not part of
// this program: the stand-in finds the macro books the program would compile, compiles none and
// runs none, and says so. With no macro books there is nothing to compile or run, and it reports
// nothing. It never records.
using System;
using System.IO;
using System.Text;

namespace MacroEngineLib
{
	/// <summary>
	/// The macro language engine.
	/// </summary>
	public class MacroEngine
	{
		/// <summary>
		/// File pattern of the macro books.
		/// </summary>
		public const string MACRO_BOOK_PATTERN = "*.mbk";

		private int m_nRecording = 0;

		/// <summary>
		/// The recording state, compared with (int)MacroEventLib.MacroRecordStates values; 0
		/// while nothing is recorded, which is always so here.
		/// </summary>
		public int Recording
		{
			get { return m_nRecording; }
		}

		/// <summary>
		/// Compiles the macro books of the folder. Returns the error messages, or null when
		/// there were none (no folder or no books means nothing to compile).
		/// </summary>
		public string CompileMacroBooks(string sMacroFolder)
		{
			if (String.IsNullOrEmpty(sMacroFolder) || !Directory.Exists(sMacroFolder))
			{
				return null;
			}
			string[] asBooks = Directory.GetFiles(sMacroFolder, MACRO_BOOK_PATTERN);
			if (asBooks.Length == 0)
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();
			foreach (string sBook in asBooks)
			{
				sb.AppendLine(Path.GetFileName(sBook) + ": not compiled, the macro language engine is not part of this build.");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Runs a macro ("book!macro"). Returns an error message, or null when it ran.
		/// </summary>
		public string RunMacro(string sMacroName)
		{
			return sMacroName + ": not run, the macro language engine is not part of this build.";
		}
	}
}
