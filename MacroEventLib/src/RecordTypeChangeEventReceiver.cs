/*
 * Delegate for handlers that take a sender and RecordTypeChangeEventArgs.
 */
using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public delegate void RecordTypeChangeEventReceiver(object sender, RecordTypeChangeEventArgs e);
}
