using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks the host to restart the session's inactivity clock.
	/// </summary>
	[Serializable]
	[XmlType]
	public class resetSessionTimerRequest
	{
	}
}
