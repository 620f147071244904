using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// A search for the host: the command line the user typed and the query object sent.
	/// </summary>
	public class HostQuery
	{
		// command line as typed
		protected string m_sCommandLine;
		// query object put into the search request
		protected object m_oQueryObject;
		// kind of query
		protected queryType m_eType;
		// show see references in an authority hit list
		protected bool m_bShowSeeRef;
		// show see-also references in an authority hit list
		protected bool m_bShowSeeAlsoRef;

		public string CommandLine
		{
			get { return m_sCommandLine; }
			set { m_sCommandLine = value; }
		}

		public object QueryObject
		{
			get { return m_oQueryObject; }
			set { m_oQueryObject = value; }
		}

		public queryType Type
		{
			get { return m_eType; }
			set { m_eType = value; }
		}

		public bool ShowSeeRef
		{
			get { return m_bShowSeeRef; }
			set { m_bShowSeeRef = value; }
		}

		public bool ShowSeeAlsoRef
		{
			get { return m_bShowSeeAlsoRef; }
			set { m_bShowSeeAlsoRef = value; }
		}

		/// <summary>
		/// Makes this query the command line sCommandLine, an index label and a term
		/// ("ti:gone with the wind"), sent as it is.
		/// </summary>
		public void InitializeCommandLine(string sCommandLine)
		{
			m_sCommandLine = sCommandLine;
			m_oQueryObject = sCommandLine;
			m_eType = queryType.commandLineQuery;
		}

		/// <summary>
		/// Makes this query search the authority file for a see-also reference: the heading
		/// sSeeAlsoRef in the main entry index, its own see-also references shown.
		/// </summary>
		public void InitializeAFSeeAlso(string sSeeAlsoRef)
		{
			InitializeCommandLine("me=" + sSeeAlsoRef);
			m_bShowSeeRef = true;
			m_bShowSeeAlsoRef = true;
		}
	}
}
