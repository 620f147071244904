using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// States of the macro recorder (compared with its integer Recording value).
	/// </summary>
	public enum MacroRecordStates
	{
		NotRecording = 0,
		Recording = 1,
		Paused = 2
	}
}
