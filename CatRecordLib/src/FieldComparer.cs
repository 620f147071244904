using System;
using System.Collections;

namespace CatRecordLib
{
	/// <summary>
	/// Compares fields by their order value.
	/// </summary>
	public class FieldComparer : IComparer
	{
		/// <summary>Constructor.</summary>
		public FieldComparer()
		{
		}

		// IComparer implementation.
		/// <summary>Compare method.</summary>
		public int Compare (Object x, Object y)
		{
			int result = 0;

			// A null on either side compares equal to anything, so nulls are not ordered.
			if (x != null && y != null)
			{
				Field xx = (Field) x;
				Field yy = (Field) y;

				// Ties keep no defined order, since the sort using this comparer need not be
				// stable.
				result = xx.OrderValue.CompareTo(yy.OrderValue);
			}

			return result;
		}
	}
}
