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

		/// <summary>
		/// The host's list sHitListID of the linked records, from the brief entries of its first
		/// page (all of them: a link is never longer).
		/// </summary>
		public OnlineLinkedBibsList(string sSessionID, databaseId nDatabaseId, string sHitListID, string sOriginalQuery, object[] oaItems)
			: base(sSessionID, nDatabaseId, ListType.OnlineLinkedBibsWindow, sHitListID, oaItems.Length, sOriginalQuery)
		{
			m_saVELTARIXNums = new string[oaItems.Length];
			for (int i = 0; i < oaItems.Length; i++)
			{
				m_saVELTARIXNums[i] = ((OLUCBriefList)oaItems[i]).recordNumber;
				AddItem(oaItems[i]);
			}
		}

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
			return HostUI.CancelMerge(m_sSessionID, m_nDatabaseId, m_sId, ref scErrList);
		}
	}
}
