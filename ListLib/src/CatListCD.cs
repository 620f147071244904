using System;
using System.Windows.Forms;

namespace ListLib
{
	/// <summary>
	/// A list of constant data records.
	/// </summary>
	public class CatListCD : ListBase
	{
		private string m_sDefaultCDName = "";

		/// <summary>
		/// Name of the default constant data record.
		/// </summary>
		public string DefaultCDName
		{
			get { return m_sDefaultCDName; }
			set { m_sDefaultCDName = value; }
		}
	}
}
