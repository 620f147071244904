using System;
using System.Windows.Forms;

namespace ListLib
{
	/// <summary>
	/// Orders in which a list shows vernacular and Latin-script forms.
	/// </summary>
	public enum VernacularOrders
	{
	}
}
