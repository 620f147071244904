using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// One entry of a brief or truncated WorldCat list: the record's main points as the host
	/// sent them, and its place in the result set.
	/// </summary>
	public class OLUCBriefTruncListEntry
	{
		private bool m_bFetchFromHost = true;

		/// <summary>
		/// True when the entry's record is fetched from the host by its search index.
		/// </summary>
		public bool FetchFromHost
		{
			get { return m_bFetchFromHost; }
			set { m_bFetchFromHost = value; }
		}

		/// <summary>
		/// 1-based place of the entry in the host's result set.
		/// </summary>
		public int SearchIndex;
		public string RecordNumber;
		public string Name;
		public string Title;
		public string Publisher;
		public string Date;
		public string HoldingsCount;
	}
}
