using System;

namespace DataLib
{
	/// <summary>
	/// Kinds of WorldCat truncated list.
	/// </summary>
	public enum OLUCBriefTruncListType
	{
		TYPEUNKNOWN,
		NAME,
		NAMEORTITLE,
		SUBJECT,
		SUBJECTHEADING,
		TITLEBOOK
	}
}
