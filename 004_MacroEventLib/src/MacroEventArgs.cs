using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public class MacroEventArgs : EventArgs
	{
	}
}
