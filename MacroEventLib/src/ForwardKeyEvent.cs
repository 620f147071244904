/*
 * Delegate named ForwardKeyEvent, taking a sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public delegate void ForwardKeyEvent(object sender, EventArgs e);
}
