using System;
using System.Windows.Forms;

namespace ListLib
{
	/// <summary>
	/// The hit lists of the open result lists, one for each list type.
	/// </summary>
	public class HitListArray
	{
		public HitListArray()
		{
		}

		/// <summary>
		/// The hit list of type eType.
		/// </summary>
		public DataLib.HitList Get(DataLib.HitList.ListType eType)
		{
			throw new NotImplementedException();
		}
	}
}
