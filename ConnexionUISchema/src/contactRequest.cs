using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A message for the host's support staff (Help > Contact Support).
	/// </summary>
	[Serializable]
	[XmlType]
	public class contactRequest
	{
		/// <remarks/>
		[XmlElement("message")]
		public string message;

		/// <remarks/>
		[XmlElement("contactEmail")]
		public string contactEmail;

		/// <remarks/>
		[XmlElement("contactName")]
		public string contactName;

		/// <remarks/>
		[XmlElement("contactPhone")]
		public string contactPhone;

		/// <remarks/>
		[XmlElement("copyMe")]
		public bool copyMe;

		/// <remarks/>
		[XmlElement("anyEmail")]
		public bool anyEmail;

		/// <remarks/>
		[XmlElement("phoneMe")]
		public bool phoneMe;

		/// <remarks/>
		[XmlElement("typeOfMessage")]
		public string typeOfMessage;

		/// <remarks/>
		[XmlElement("recipient")]
		public string recipient;
	}
}
