using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Logs errors raised while a macro runs.
	/// </summary>
	public class MacroLogger : IMacroLogger
	{
		public MacroLogger()
		{
		}

		public void LogError(string sMessage, Exception ex)
		{
			throw new NotImplementedException();
		}
	}
}
