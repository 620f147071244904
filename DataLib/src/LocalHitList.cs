using System;
using System.Collections.Specialized;

namespace DataLib
{
	/// <summary>
	/// The result of a search of a local file: one row (a StringCollection of the texts shown
	/// in the list's columns) per record found, the save file number first. The list keeps the
	/// open file its records are read from.
	/// </summary>
	public class LocalHitList : HitList
	{
		/// <summary>
		/// Column of the save file number in each row.
		/// </summary>
		public const int SaveFileNumberColumn = 0;

		// the file searched
		private LocalFile m_LocalFile;
		// headings of the row's columns
		private StringCollection m_scHeadings;

		/// <summary>
		/// 'sQuery' is the search as the list's title shows it.
		/// </summary>
		public LocalHitList(ListType eType, Db.Type eDatabaseType, LocalFile localFile, StringCollection scHeadings, string sQuery)
		{
			m_sOriginalQuery = sQuery;
			m_eType = eType;
			m_eDatabaseType = eDatabaseType;
			m_LocalFile = localFile;
			m_scHeadings = scHeadings;
			m_sId = (localFile != null) ? localFile.FileName : "";
		}

		/// <summary>
		/// The file searched.
		/// </summary>
		public LocalFile LocalFile
		{
			get { return m_LocalFile; }
		}

		/// <summary>
		/// Headings of the columns of the rows.
		/// </summary>
		public StringCollection Headings
		{
			get { return m_scHeadings; }
		}

		/// <summary>
		/// Adds a row (a StringCollection) to the list.
		/// </summary>
		public override void AddItem(object item)
		{
			m_alData.Add(item);
			m_lDataSetSize = m_alData.Count;
		}

		public override bool IsOnlineList()
		{
			return false;
		}

		/// <summary>
		/// Save file number of the record of row 'nIndex' (0-based); 0 when there is no such row.
		/// </summary>
		public int GetSaveFileNumber(int nIndex)
		{
			int nNumber = 0;
			if (nIndex >= 0 && nIndex < m_alData.Count)
			{
				StringCollection scRow = (StringCollection)m_alData[nIndex];
				int.TryParse(scRow[SaveFileNumberColumn], out nNumber);
			}
			return nNumber;
		}
	}
}
