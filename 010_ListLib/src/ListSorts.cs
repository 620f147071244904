using System;
using System.Windows.Forms;

namespace ListLib
{
	public enum ListSorts
	{
	}
}
