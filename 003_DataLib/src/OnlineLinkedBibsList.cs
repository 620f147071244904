using System;
using System.Collections.Specialized;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// List of the linked bibliographic records of a merge.
	/// </summary>
	public class OnlineLinkedBibsList : HitList
	{
		// control numbers of the linked records, in list order
		protected string[] m_saVELTARIXNums;
		protected bool m_bMergeCanceled;
		protected bool m_bMergeCompleted;

		public string[] VELTARIXNums
		{
			get { return m_saVELTARIXNums; }
		}

		public bool MergeCanceled
		{
			get { return m_bMergeCanceled; }
			set { m_bMergeCanceled = value; }
		}

		public bool MergeCompleted
		{
			get { return m_bMergeCompleted; }
			set { m_bMergeCompleted = value; }
		}

		/// <summary>
		/// Cancels the merge on the host and releases its records.
		/// </summary>
		public statusCode CancelMerge(ref StringCollection scErrList)
		{
			throw new NotImplementedException();
		}
	}
}
