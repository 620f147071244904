using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public class ContextMenuArgs : EventArgs
	{
		public enum ContextMenuEventType
		{
		}
	}
}
