using System;
using System.Windows.Forms;

namespace OptionsLib
{
	public class Options
	{
		public enum ToolbarIconSize
		{
		}
	}
}
