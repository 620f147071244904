using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// Kinds of truncated list.
	/// </summary>
	public enum TruncListType
	{
		NULL_VALUE = 0,
		BREVIS,
		BRIEF,
		EXPANDED_BIB,
		EXPANDED_COPY,
		EXPANDED_COPY_PLUS
	}
}
