using System;
using System.Collections.Specialized;

namespace DataLib
{
	/// <summary>
	/// The hits of a Z39.50 search. The target sends the records themselves (ISO 2709), so the
	/// list keeps them and opens them without the host; each row is the hit's number and its
	/// description.
	/// </summary>
	public class Z3950HitList : HitList
	{
		private byte[][] m_aabRecords;

		/// <summary>
		/// The hits of sQuery on sTarget: the records and, in the same order, their descriptions.
		/// </summary>
		public Z3950HitList(string sTarget, string sQuery, byte[][] aabRecords, string[] asDescriptions)
		{
			m_eType = ListType.Z3950;
			m_eDatabaseType = Db.Type.Unknown;
			m_sId = sTarget;
			m_sOriginalQuery = sQuery;
			m_lDataSetSize = aabRecords.Length;
			m_aabRecords = aabRecords;
			for (int i = 0; i < aabRecords.Length; i++)
			{
				StringCollection scRow = new StringCollection();
				scRow.Add((i + 1).ToString());
				scRow.Add(asDescriptions[i]);
				AddItem(scRow);
			}
		}

		/// <summary>
		/// The record of the hit at a 1-based place in the list.
		/// </summary>
		public byte[] GetRecord(int nSearchIndex)
		{
			return m_aabRecords[nSearchIndex - 1];
		}
	}
}
