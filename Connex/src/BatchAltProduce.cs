using System;

namespace Connex
{
	/// <summary>
	/// Alternate produce parameters stored with a local record for batch produce and update holdings.
	/// </summary>
	internal class BatchAltProduce
	{
		/// <summary>
		/// Produce for all the institution's symbols.
		/// </summary>
		public bool bAllProduce { get; set; }
		/// <summary>
		/// Produce for the additional symbols.
		/// </summary>
		public bool bAdProduce { get; set; }
		/// <summary>
		/// Number of extra cards.
		/// </summary>
		public int nExtraCards { get; set; }
	}
}
