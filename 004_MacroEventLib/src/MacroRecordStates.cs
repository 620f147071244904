using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public enum MacroRecordStates
	{
	}
}
