/*
 * Delegate for handlers that take a sender and ActivationEventArgs.
 */
using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public delegate void WindowActivationEventReceiver(object sender, ActivationEventArgs e);
}
