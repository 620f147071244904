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

		public virtual Db.Status SetBatchSearchInfo(Db.BatchSearchInfo info)
		{
			throw new NotImplementedException();
		}
	}
}
