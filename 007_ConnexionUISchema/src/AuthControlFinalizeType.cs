using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The heading chosen to control.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthControlFinalizeType
	{
	}
}
