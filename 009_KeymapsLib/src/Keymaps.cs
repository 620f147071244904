using System;
using System.Windows.Forms;

namespace KeymapsLib
{
	public class Keymaps
	{
		public enum Type
		{
		}
	}
}
