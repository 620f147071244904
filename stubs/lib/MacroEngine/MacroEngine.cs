// Stand-in for the outside macro language engine (the runtime that records, compiles and runs the
// user's macros), which the main window keeps in AppDesktop.m_Oml. The real engine runs macros
// written in its own language; this stand-in keeps what the program itself records. While
// recording, every MacroCookie the program raises (logon, search, browse, list steps, text typed
// in a record) becomes one step line of a macro in a macro book, a text file in the Macros folder:
//
//     MacroBook 3
//     Macro SearchCats
//     Search "WC", "ti:cats"
//     GetListItem "1"
//     EndMacro
//
// A macro runs by handing its steps, one by one, to the step handler the program gives it, which
// makes the same calls the recorded commands made. Books written before version 3 have no
// version line (or a lower one); they run after Tools > Macros > Convert to Version 3 Macro
// Format has given them the version 3 line.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MacroEventLib;

namespace MacroEngineLib
{
	/// <summary>
	/// Runs one macro step: the command and its parameters. Returns an error message, or null
	/// when the step ran.
	/// </summary>
	public delegate string MacroStepHandler(string sCommand, string[] asParameters);

	/// <summary>
	/// The macro language engine.
	/// </summary>
	public class MacroEngine
	{
		/// <summary>
		/// File pattern of the macro books.
		/// </summary>
		public const string MACRO_BOOK_PATTERN = "*.mbk";
		/// <summary>
		/// The macro format this engine writes and runs.
		/// </summary>
		public const int MACRO_FORMAT_VERSION = 3;
		private const string MACRO_BOOK_EXTENSION = ".mbk";
		private const string BOOK_HEADER = "MacroBook";
		private const string MACRO_START = "Macro";
		private const string MACRO_END = "EndMacro";
		/// <summary>
		/// Separates the book and the macro in a macro's full name ("book!macro").
		/// </summary>
		public const char NAME_SEPARATOR = '!';

		private int m_nRecording = (int)MacroRecordStates.NotRecording;
		private string m_sMacroFolder = null;
		private string m_sRecordBook = null;
		private string m_sRecordMacro = null;
		private StringCollection m_scRecordedSteps = new StringCollection();
		private bool m_bRunning = false;
		private bool m_bStopRequested = false;
		private MacroStepHandler m_StepHandler = null;

		/// <summary>
		/// The recording state, a MacroEventLib.MacroRecordStates value.
		/// </summary>
		public int Recording
		{
			get { return m_nRecording; }
		}

		/// <summary>
		/// True while a macro runs.
		/// </summary>
		public bool Running
		{
			get { return m_bRunning; }
		}

		/// <summary>
		/// Runs the steps of the macros (the program's commands).
		/// </summary>
		public MacroStepHandler StepHandler
		{
			get { return m_StepHandler; }
			set { m_StepHandler = value; }
		}

		/// <summary>
		/// The folder of the macro books (set by CompileMacroBooks).
		/// </summary>
		public string MacroFolder
		{
			get { return m_sMacroFolder; }
		}

		/// <summary>
		/// Compiles the macro books of the folder, which the engine then uses. Returns the error
		/// messages, or null when there were none (no folder or no books means nothing to compile).
		/// </summary>
		public string CompileMacroBooks(string sMacroFolder)
		{
			m_sMacroFolder = sMacroFolder;
			StringBuilder sb = new StringBuilder();
			foreach (string sBook in GetMacroBooks())
			{
				string sError = null;
				MacroBook book = ReadBook(sBook, out sError);
				if (book != null && book.Version < MACRO_FORMAT_VERSION)
				{
					sError = "the book is in an older macro format; convert it with Tools > Macros > Convert to Version 3 Macro Format.";
				}
				if (sError != null)
				{
					sb.AppendLine(sBook + ": " + sError);
				}
			}
			return (sb.Length == 0) ? null : sb.ToString();
		}

		/// <summary>
		/// The names of the macro books in the macro folder, sorted.
		/// </summary>
		public string[] GetMacroBooks()
		{
			if (String.IsNullOrEmpty(m_sMacroFolder) || !Directory.Exists(m_sMacroFolder))
			{
				return new string[0];
			}
			string[] asFiles = Directory.GetFiles(m_sMacroFolder, MACRO_BOOK_PATTERN);
			for (int i = 0; i < asFiles.Length; i++)
			{
				asFiles[i] = Path.GetFileNameWithoutExtension(asFiles[i]);
			}
			Array.Sort(asFiles, StringComparer.OrdinalIgnoreCase);
			return asFiles;
		}

		/// <summary>
		/// The names of the macros of a book, in the book's order; none when it can't be read.
		/// </summary>
		public string[] GetMacros(string sBook)
		{
			string sError = null;
			MacroBook book = ReadBook(sBook, out sError);
			if (book == null)
			{
				return new string[0];
			}
			return (string[])book.Names.ToArray(typeof(string));
		}

		/// <summary>
		/// The step lines of a macro ("book!macro"), or null when there is no such macro.
		/// </summary>
		public StringCollection GetMacroSteps(string sMacroName)
		{
			string sBook, sMacro, sError;
			if (!SplitName(sMacroName, out sBook, out sMacro))
			{
				return null;
			}
			MacroBook book = ReadBook(sBook, out sError);
			if (book == null)
			{
				return null;
			}
			return (StringCollection)book.Steps[sMacro];
		}

		/// <summary>
		/// Runs a macro ("book!macro") step by step. Returns an error message, or null when it
		/// ran to its end or was stopped.
		/// </summary>
		public string RunMacro(string sMacroName)
		{
			if (m_bRunning)
			{
				return sMacroName + ": not run, another macro is running.";
			}
			if (m_nRecording != (int)MacroRecordStates.NotRecording)
			{
				return sMacroName + ": not run while a macro is recorded.";
			}
			string sBook, sMacro, sError;
			if (!SplitName(sMacroName, out sBook, out sMacro))
			{
				return sMacroName + ": a macro is named book!macro.";
			}
			MacroBook book = ReadBook(sBook, out sError);
			if (book == null)
			{
				return sMacroName + ": " + sError;
			}
			if (book.Version < MACRO_FORMAT_VERSION)
			{
				return sMacroName + ": the book is in an older macro format; convert it first.";
			}
			StringCollection scSteps = (StringCollection)book.Steps[sMacro];
			if (scSteps == null)
			{
				return sMacroName + ": there is no such macro.";
			}
			if (m_StepHandler == null)
			{
				return sMacroName + ": nothing runs the macro steps.";
			}
			m_bRunning = true;
			m_bStopRequested = false;
			try
			{
				for (int i = 0; i < scSteps.Count; i++)
				{
					// The window's messages are handled between the steps, so the Stop command
					// (and the windows the steps open) work while the macro runs.
					Application.DoEvents();
					if (m_bStopRequested)
					{
						return null;
					}
					string sCommand;
					string[] asParameters;
					if (!ParseStep(scSteps[i], out sCommand, out asParameters, out sError))
					{
						return sMacroName + ", step " + (i + 1).ToString() + ": " + sError;
					}
					try
					{
						sError = m_StepHandler(sCommand, asParameters);
					}
					catch (Exception x)
					{
						// An error the command raises stops the macro; it is logged and reported.
						new MacroLogger().LogError(sMacroName + ", step " + (i + 1).ToString(), x);
						sError = x.Message;
					}
					if (sError != null)
					{
						return sMacroName + ", step " + (i + 1).ToString() + " (" + sCommand + "): " + sError;
					}
				}
			}
			finally
			{
				m_bRunning = false;
			}
			return null;
		}

		/// <summary>
		/// Stops the running macro before its next step.
		/// </summary>
		public void Stop()
		{
			if (m_bRunning)
			{
				m_bStopRequested = true;
			}
		}

		/// <summary>
		/// Starts recording a new macro ("book!macro"; a book that does not exist is created when
		/// the recording stops). Returns an error message, or null when recording started.
		/// </summary>
		public string StartRecording(string sMacroName)
		{
			string sBook, sMacro;
			if (m_bRunning || m_nRecording != (int)MacroRecordStates.NotRecording)
			{
				return "A macro is running or being recorded.";
			}
			if (String.IsNullOrEmpty(m_sMacroFolder))
			{
				return "There is no macro folder.";
			}
			if (!SplitName(sMacroName, out sBook, out sMacro) || !IsName(sBook) || !IsName(sMacro))
			{
				return sMacroName + ": book and macro names are letters, digits and _ (book!macro).";
			}
			m_sRecordBook = sBook;
			m_sRecordMacro = sMacro;
			m_scRecordedSteps.Clear();
			m_nRecording = (int)MacroRecordStates.Recording;
			return null;
		}

		/// <summary>
		/// Pauses the recording: steps raised meanwhile are not recorded.
		/// </summary>
		public void PauseRecording()
		{
			if (m_nRecording == (int)MacroRecordStates.Recording)
			{
				m_nRecording = (int)MacroRecordStates.Paused;
			}
		}

		public void ResumeRecording()
		{
			if (m_nRecording == (int)MacroRecordStates.Paused)
			{
				m_nRecording = (int)MacroRecordStates.Recording;
			}
		}

		/// <summary>
		/// Adds the step the program raised to the macro being recorded.
		/// </summary>
		public void RecordStep(MacroCookie cookie)
		{
			if (m_nRecording != (int)MacroRecordStates.Recording || cookie == null || !IsName(cookie.Command))
			{
				return;
			}
			StringBuilder sb = new StringBuilder(cookie.Command);
			for (int i = 0; i < cookie.Parameters.Count; i++)
			{
				sb.Append((i == 0) ? " " : ", ");
				string sValue = (string)cookie.Parameters[i];
				int n;
				if ((MacroCookie.Type)cookie.ParameterTypes[i] == MacroCookie.Type._int && int.TryParse(sValue, out n))
				{
					sb.Append(n.ToString());
				}
				else
				{
					sb.Append(Quote(sValue));
				}
			}
			m_scRecordedSteps.Add(sb.ToString());
		}

		/// <summary>
		/// Stops recording and writes the recorded macro into its book, in place of a macro of
		/// the same name. Returns the macro's full name, or null when nothing was recorded.
		/// </summary>
		public string StopRecording()
		{
			if (m_nRecording == (int)MacroRecordStates.NotRecording)
			{
				return null;
			}
			m_nRecording = (int)MacroRecordStates.NotRecording;
			string sError = null;
			MacroBook book = File.Exists(BookPath(m_sRecordBook)) ? ReadBook(m_sRecordBook, out sError) : new MacroBook();
			if (book == null)
			{
				// A book that can't be read is not overwritten: the macro goes into a new book.
				m_sRecordBook = m_sRecordBook + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
				book = new MacroBook();
			}
			StringCollection scSteps = new StringCollection();
			foreach (string s in m_scRecordedSteps)
			{
				scSteps.Add(s);
			}
			book.SetMacro(m_sRecordMacro, scSteps);
			WriteBook(m_sRecordBook, book);
			return m_sRecordBook + NAME_SEPARATOR + m_sRecordMacro;
		}

		/// <summary>
		/// Deletes a macro ("book!macro") from its book; false when there is no such macro.
		/// </summary>
		public bool DeleteMacro(string sMacroName)
		{
			string sBook, sMacro, sError;
			if (!SplitName(sMacroName, out sBook, out sMacro))
			{
				return false;
			}
			MacroBook book = ReadBook(sBook, out sError);
			if (book == null || !book.Steps.ContainsKey(sMacro))
			{
				return false;
			}
			book.Names.Remove(sMacro);
			book.Steps.Remove(sMacro);
			WriteBook(sBook, book);
			return true;
		}

		/// <summary>
		/// Rewrites the books of an older macro format in the version 3 format. Returns the names
		/// of the converted books; the books that can't be read are left as they are and named in
		/// sErrors (null when there were none).
		/// </summary>
		public StringCollection ConvertMacroBooks(out string sErrors)
		{
			StringCollection scConverted = new StringCollection();
			StringBuilder sb = new StringBuilder();
			foreach (string sBook in GetMacroBooks())
			{
				string sError = null;
				MacroBook book = ReadBook(sBook, out sError);
				if (book == null)
				{
					sb.AppendLine(sBook + ": " + sError);
				}
				else if (book.Version < MACRO_FORMAT_VERSION)
				{
					WriteBook(sBook, book);
					scConverted.Add(sBook);
				}
			}
			sErrors = (sb.Length == 0) ? null : sb.ToString();
			return scConverted;
		}

		#region Macro books
		/// <summary>
		/// A macro book: its format version and its macros' step lines.
		/// </summary>
		private class MacroBook
		{
			public int Version = MACRO_FORMAT_VERSION;
			/// <summary>
			/// Macro names in the book's order.
			/// </summary>
			public ArrayList Names = new ArrayList();
			/// <summary>
			/// Macro name -> StringCollection of step lines.
			/// </summary>
			public Hashtable Steps = new Hashtable();

			public void SetMacro(string sName, StringCollection scSteps)
			{
				if (!Steps.ContainsKey(sName))
				{
					Names.Add(sName);
				}
				Steps[sName] = scSteps;
			}
		}

		private string BookPath(string sBook)
		{
			return Path.Combine(m_sMacroFolder, sBook + MACRO_BOOK_EXTENSION);
		}

		/// <summary>
		/// Reads and checks a book; null (and the reason) when it is missing or a line is wrong.
		/// </summary>
		private MacroBook ReadBook(string sBook, out string sError)
		{
			sError = null;
			if (String.IsNullOrEmpty(m_sMacroFolder) || String.IsNullOrEmpty(sBook) || !File.Exists(BookPath(sBook)))
			{
				sError = "there is no such macro book.";
				return null;
			}
			IMacroDataHandler handler = new MacroDataFileHandler(BookPath(sBook));
			string[] asLines = handler.RetrieveMacroData().Replace("\r\n", "\n").Split('\n');
			MacroBook book = new MacroBook();
			// A book without a version line is of the first format.
			book.Version = 1;
			string sMacro = null;
			StringCollection scSteps = null;
			for (int i = 0; i < asLines.Length; i++)
			{
				string sLine = asLines[i].Trim();
				string sKeyword = sLine.Split(' ')[0];
				string sRest = sLine.Substring(sKeyword.Length).Trim();
				int nVersion;
				if (sLine.Length == 0)
				{
					continue;
				}
				if (i == 0 && sKeyword == BOOK_HEADER && int.TryParse(sRest, out nVersion))
				{
					book.Version = nVersion;
				}
				else if (sMacro == null && sKeyword == MACRO_START && IsName(sRest) && !book.Steps.ContainsKey(sRest))
				{
					sMacro = sRest;
					scSteps = new StringCollection();
				}
				else if (sMacro != null && sLine == MACRO_END)
				{
					book.SetMacro(sMacro, scSteps);
					sMacro = null;
				}
				else
				{
					string sCommand;
					string[] asParameters;
					if (sMacro == null || !ParseStep(sLine, out sCommand, out asParameters, out sError))
					{
						sError = "line " + (i + 1).ToString() + ": " + ((sError != null) ? sError : "not understood.");
						return null;
					}
					scSteps.Add(sLine);
				}
			}
			if (sMacro != null)
			{
				sError = "macro " + sMacro + " has no " + MACRO_END + ".";
				return null;
			}
			return book;
		}

		private void WriteBook(string sBook, MacroBook book)
		{
			Directory.CreateDirectory(m_sMacroFolder);
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(BOOK_HEADER + " " + MACRO_FORMAT_VERSION.ToString());
			foreach (string sName in book.Names)
			{
				sb.AppendLine(MACRO_START + " " + sName);
				foreach (string sStep in (StringCollection)book.Steps[sName])
				{
					sb.AppendLine(sStep);
				}
				sb.AppendLine(MACRO_END);
			}
			IMacroDataHandler handler = new MacroDataFileHandler(BookPath(sBook));
			handler.WriteMacroData(sb.ToString());
		}
		#endregion

		#region Step lines
		/// <summary>
		/// Reads a step line: Command, then parameters separated by commas, each a number or a
		/// quoted string (\" \\ \r \n \t inside the quotes).
		/// </summary>
		private static bool ParseStep(string sLine, out string sCommand, out string[] asParameters, out string sError)
		{
			sError = null;
			asParameters = null;
			int nPos = 0;
			while (nPos < sLine.Length && sLine[nPos] != ' ')
			{
				nPos++;
			}
			sCommand = sLine.Substring(0, nPos);
			if (!IsName(sCommand))
			{
				sError = "a step begins with its command.";
				return false;
			}
			ArrayList alParameters = new ArrayList();
			bool bFirst = true;
			while (true)
			{
				while (nPos < sLine.Length && sLine[nPos] == ' ')
				{
					nPos++;
				}
				if (nPos == sLine.Length)
				{
					break;
				}
				if (!bFirst)
				{
					if (sLine[nPos] != ',')
					{
						sError = "parameters are separated by commas.";
						return false;
					}
					nPos++;
					while (nPos < sLine.Length && sLine[nPos] == ' ')
					{
						nPos++;
					}
				}
				bFirst = false;
				StringBuilder sb = new StringBuilder();
				if (nPos < sLine.Length && sLine[nPos] == '"')
				{
					nPos++;
					while (nPos < sLine.Length && sLine[nPos] != '"')
					{
						char c = sLine[nPos++];
						if (c == '\\' && nPos < sLine.Length)
						{
							c = sLine[nPos++];
							c = (c == 'r') ? '\r' : (c == 'n') ? '\n' : (c == 't') ? '\t' : c;
						}
						sb.Append(c);
					}
					if (nPos == sLine.Length)
					{
						sError = "a quoted parameter has no closing quote.";
						return false;
					}
					nPos++;
				}
				else
				{
					while (nPos < sLine.Length && (Char.IsDigit(sLine[nPos]) || (sb.Length == 0 && sLine[nPos] == '-')))
					{
						sb.Append(sLine[nPos++]);
					}
					int n;
					if (!int.TryParse(sb.ToString(), out n))
					{
						sError = "a parameter is a number or a quoted string.";
						return false;
					}
				}
				alParameters.Add(sb.ToString());
			}
			asParameters = (string[])alParameters.ToArray(typeof(string));
			return true;
		}

		private static string Quote(string sValue)
		{
			StringBuilder sb = new StringBuilder("\"");
			foreach (char c in (sValue == null) ? "" : sValue)
			{
				switch (c)
				{
					case '"':	sb.Append("\\\"");	break;
					case '\\':	sb.Append("\\\\");	break;
					case '\r':	sb.Append("\\r");	break;
					case '\n':	sb.Append("\\n");	break;
					case '\t':	sb.Append("\\t");	break;
					default:	sb.Append(c);		break;
				}
			}
			return sb.Append('"').ToString();
		}

		private static bool IsName(string s)
		{
			if (String.IsNullOrEmpty(s))
			{
				return false;
			}
			foreach (char c in s)
			{
				if (!Char.IsLetterOrDigit(c) && c != '_')
				{
					return false;
				}
			}
			return true;
		}

		private static bool SplitName(string sMacroName, out string sBook, out string sMacro)
		{
			sBook = null;
			sMacro = null;
			int nPos = (sMacroName == null) ? -1 : sMacroName.IndexOf(NAME_SEPARATOR);
			if (nPos <= 0 || nPos == sMacroName.Length - 1)
			{
				return false;
			}
			sBook = sMacroName.Substring(0, nPos);
			sMacro = sMacroName.Substring(nPos + 1);
			return true;
		}
		#endregion
	}
}
