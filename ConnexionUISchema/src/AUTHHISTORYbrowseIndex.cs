using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Browse indexes of the authority history database: pn and rpn as for the authority file, and
	/// the history browse labels' LCCN (ln), main entry (me) and record number (an).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum AUTHHISTORYbrowseIndex
	{
		pn,
		rpn,
		ln,
		me,
		an
	}
}
