using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	public class MacroCookie
	{
		public enum Type
		{
		}
	}
}
