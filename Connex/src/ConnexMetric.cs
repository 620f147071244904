using System;

namespace Connex
{
	/// <summary>
	/// Values of a client metric about the program's options.
	/// </summary>
	internal class ConnexMetric
	{
		/// <summary>
		/// The interface language chosen.
		/// </summary>
		public string InterfaceLanguage { get; set; }
	}
}
