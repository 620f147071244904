using System;
using System.Windows.Forms;

namespace UtilityLib
{
	public enum TruncListType
	{
	}
}
