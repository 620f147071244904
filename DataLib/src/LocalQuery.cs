using System;

namespace DataLib
{
	/// <summary>
	/// A search of a local file.
	/// </summary>
	public class LocalQuery
	{
		// command line as typed
		protected string m_sCommandLine;

		public string CommandLine
		{
			get { return m_sCommandLine; }
			set { m_sCommandLine = value; }
		}
	}
}
