using System;
using System.Windows.Forms;

namespace DataLib
{
	public class Db
	{
		public class BatchReportInfo
		{
		}
		public enum BatchReportType
		{
		}
		public class BatchSearchInfo
		{
		}
		public class BatchSearchReportInfo
		{
		}
		public class BatchSearchResult
		{
		}
		public class BatchTranReportInfo
		{
		}
		public enum BatchTranResult
		{
		}
		public enum Status
		{
		}
		public enum Type
		{
		}
		public class byStatusDouble
		{
		}
	}
}
