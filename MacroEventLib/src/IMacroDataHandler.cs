using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Reads and writes the stored macro data.
	/// </summary>
	public interface IMacroDataHandler
	{
		string RetrieveMacroData();
		void WriteMacroData(string data);
	}
}
