/*
 * Delegate for handlers that take a sender and ContextMenuArgs.
 */
using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public delegate void ContextMenuEventReceiver(object sender, ContextMenuArgs e);
}
