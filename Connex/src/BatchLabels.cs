using System;

namespace Connex
{
	/// <summary>
	/// Label print parameters stored with a local record for batch label printing.
	/// </summary>
	internal class BatchLabels
	{
		/// <summary>
		/// Number of copies of each label.
		/// </summary>
		public int nCopies { get; set; }
		/// <summary>
		/// First constant prefix.
		/// </summary>
		public string sConstant1 { get; set; }
		/// <summary>
		/// First numbers.
		/// </summary>
		public string sNumbers1 { get; set; }
		/// <summary>
		/// Second constant prefix.
		/// </summary>
		public string sConstant2 { get; set; }
		/// <summary>
		/// Second numbers.
		/// </summary>
		public string sNumbers2 { get; set; }
	}
}
