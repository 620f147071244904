using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// One entry of a brief or truncated WorldCat list.
	/// </summary>
	public class OLUCBriefTruncListEntry
	{
		private bool m_bFetchFromHost;

		/// <summary>
		/// True when the entry's record is fetched from the host by its search index.
		/// </summary>
		public bool FetchFromHost
		{
			get { return m_bFetchFromHost; }
			set { m_bFetchFromHost = value; }
		}
	}
}
