using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public class ActivationEventArgs : EventArgs
	{
	}
}
