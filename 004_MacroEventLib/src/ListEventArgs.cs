using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public class ListEventArgs : EventArgs
	{
		public enum ListEventType
		{
		}
	}
}
