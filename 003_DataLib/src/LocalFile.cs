using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// A local save file with statistics and batch search keys.
	/// </summary>
	public class LocalFile : LocalFileBase
	{
		/// <summary>
		/// Counts the records of the file by status.
		/// </summary>
		public virtual Db.Status GetStatistics(out byStatusSingle[] bySingle, out Db.byStatusDouble[] byDouble)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stores the search keys of a batch search (one key a line) and the online record
		/// download flag; the keys replace those stored before.
		/// </summary>
		public virtual Db.Status SetBatchSearchInfo(Db.BatchSearchInfo info)
		{
			if (m_Connection == null || info == null)
			{
				return Db.Status.ERROR;
			}
			string sKeys = "";
			if (info.scSearchKeys != null)
			{
				string[] saKeys = new string[info.scSearchKeys.Count];
				info.scSearchKeys.CopyTo(saKeys, 0);
				sKeys = String.Join("\n", saKeys);
			}
			SetSetting(m_sKeyBatchSearchKeys, sKeys);
			SetSetting(m_sKeyOnlineRecordDownload, info.bOnlineRecordDownload ? "1" : "0");
			return Db.Status.OK;
		}
	}
}
