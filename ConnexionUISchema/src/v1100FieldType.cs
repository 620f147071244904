using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The 1100 field of a WorldCat bibliographic record, kept apart from the editable fields.
	/// </summary>
	[Serializable]
	[XmlType]
	public class v1100FieldType : variableFieldType
	{
	}
}
