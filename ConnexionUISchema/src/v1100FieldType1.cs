using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The 1100 field of a bibliographic save file record, kept apart from the editable fields.
	/// </summary>
	[Serializable]
	[XmlType]
	public class v1100FieldType1 : variableFieldType1
	{
	}
}
