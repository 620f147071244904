/*
 * Delegate for handlers that take a sender and MacroEventArgs.
 */
using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public delegate void MacroEventReceiver(object sender, MacroEventArgs e);
}
