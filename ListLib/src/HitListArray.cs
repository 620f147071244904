using System;
using System.Collections;
using System.Windows.Forms;

namespace ListLib
{
	/// <summary>
	/// The hit lists of the open result lists, one for each list type.
	/// </summary>
	public class HitListArray
	{
		// list type (as int, so that alias spellings meet) -> hit list
		private Hashtable m_htLists = new Hashtable();

		public HitListArray()
		{
		}

		/// <summary>
		/// The hit list of type eType; null when no list of that type is open.
		/// </summary>
		public DataLib.HitList Get(DataLib.HitList.ListType eType)
		{
			return (DataLib.HitList)m_htLists[(int)eType];
		}

		/// <summary>
		/// Keeps hitList as the hit list of its type, in place of the one before.
		/// </summary>
		public void Set(DataLib.HitList hitList)
		{
			m_htLists[(int)hitList.Type] = hitList;
		}

		/// <summary>
		/// Forgets the hit list of type eType.
		/// </summary>
		public void Remove(DataLib.HitList.ListType eType)
		{
			m_htLists.Remove((int)eType);
		}
	}
}
