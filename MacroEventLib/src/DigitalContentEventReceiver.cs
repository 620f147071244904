/*
 * Delegate for handlers that take a sender and plain EventArgs.
 */
using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public delegate void DigitalContentEventReceiver(object sender, EventArgs e);
}
