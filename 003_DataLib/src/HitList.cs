using System;
using System.Windows.Forms;

namespace DataLib
{
	public class HitList
	{
		public enum ListType
		{
		}
		public enum WCMiniRecListView
		{
		}
	}
}
