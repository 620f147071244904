using System;
using System.Windows.Forms;

namespace ListLib
{
	/// <summary>
	/// Sort orders of a list.
	/// </summary>
	public enum ListSorts
	{
		None,
		Ascending,
		Descending
	}
}
