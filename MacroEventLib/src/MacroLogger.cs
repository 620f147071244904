using System;
using System.IO;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Logs errors raised while a macro runs.
	/// </summary>
	public class MacroLogger : IMacroLogger
	{
		private static string m_sLogFile = null;

		public MacroLogger()
		{
		}

		/// <summary>
		/// The file the errors are appended to (kept beside the macro books); while it is not
		/// set, the errors go to the trace listeners.
		/// </summary>
		public static string LogFile
		{
			get { return m_sLogFile; }
			set { m_sLogFile = value; }
		}

		/// <summary>
		/// Appends the time, the message and the exception to the log.
		/// </summary>
		public void LogError(string sMessage, Exception ex)
		{
			string sLine = DateTime.Now.ToString("s") + "\t" + sMessage + "\t" + ((ex != null) ? ex.ToString() : "");
			if (String.IsNullOrEmpty(m_sLogFile))
			{
				System.Diagnostics.Trace.WriteLine(sLine);
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(m_sLogFile));
			File.AppendAllText(m_sLogFile, sLine + Environment.NewLine);
		}
	}
}
