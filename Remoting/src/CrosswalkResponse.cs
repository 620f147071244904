using System;

namespace Remoting
{
	/// <summary>
	/// Answer of the crosswalk service: the converted records.
	/// </summary>
	public class CrosswalkResponse
	{
		/// <summary>
		/// Array of converted records, each a byte array.
		/// </summary>
		public object records;
	}
}
