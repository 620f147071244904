/*
 * Delegate for handlers that take a sender and ListEventArgs.
 */
using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public delegate void ListEventReceiver(object sender, ListEventArgs e);
}
