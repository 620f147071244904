using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// Describes one WorldCat browse index.
	/// </summary>
	public class IndexDetails
	{
		private string m_sInternalLabel;
		private string m_sResourceLabel;
		private string m_sDisplayName;
		private string m_sUserLabel;
		private bool m_bIncludeInShortList;
		private bool m_bQualifierConversionRequired;

		public IndexDetails(string sInternalLabel, string sResourceLabel, string sDisplayName,
			string sUserLabel, bool bIncludeInShortList, bool bQualifierConversionRequired)
		{
			m_sInternalLabel = sInternalLabel;
			m_sResourceLabel = sResourceLabel;
			m_sDisplayName = sDisplayName;
			m_sUserLabel = sUserLabel;
			m_bIncludeInShortList = bIncludeInShortList;
			m_bQualifierConversionRequired = bQualifierConversionRequired;
		}

		/// <summary>
		/// Index code sent to the host.
		/// </summary>
		public string InternalLabel
		{
			get { return m_sInternalLabel; }
		}

		/// <summary>
		/// Name shown in the index list.
		/// </summary>
		public string DisplayName
		{
			get { return m_sDisplayName; }
		}

		/// <summary>
		/// Index label as the user types it (for example "en:").
		/// </summary>
		public string UserLabel
		{
			get { return m_sUserLabel; }
		}

		/// <summary>
		/// True if the index is in the short index list.
		/// </summary>
		public bool IncludeInShortList
		{
			get { return m_bIncludeInShortList; }
		}
	}
}
