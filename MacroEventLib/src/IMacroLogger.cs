using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Logs errors raised while a macro runs.
	/// </summary>
	public interface IMacroLogger
	{
		void LogError(string sMessage, Exception ex);
	}
}
