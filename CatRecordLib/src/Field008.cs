using System.Xml;
using UtilityLib;

namespace CatRecordLib
{
	/// <summary>
	/// Marc control field 008 is defined for fixed length data elements
	/// It is typically called Fixed Fields in VELTARIX manual.
	/// The followings are complete.
	/// SERIAL = type "s"
	/// MAP = type "e" and "f"
	/// </summary>
	public abstract class Field008 : FixedField
	{
		// constructor
		public Field008(string data) : base("008",data)
		{
		}

		// constructor
		public Field008(XmlNode node)
            : base(node)
		{
			if (m_sFieldData != null) 
            {   
                // XML data of 42 or more characters carries a 2-digit century before the
                // 40-character data; it is removed here and restored by CreateXmlNode.
                if (m_sFieldData.Length >= 42)
					m_sFieldData = m_sFieldData.Substring(2);	//strip first two chars (20 or 19)
            }

			// Data is brought to 40 characters by AddSpaces in every constructor.
			AdjustDataLength();
		}

		#region Constructors that take different database types

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008(ConnexionUISchema.controlFieldType field)
            : base(field)
		{
			m_sFieldTag = "008";		//fix 008 tag - just to be safe
			AdjustDataLength();
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008(ConnexionUISchema.controlFieldType1 field)
            : base(field)
		{
			m_sFieldTag = "008";		//fix 008 tag - just to be safe
			AdjustDataLength();
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008(ConnexionUISchema.controlFieldType2 field)
            : base(field)
		{
			m_sFieldTag = "008";		//fix 008 tag - just to be safe
			AdjustDataLength();
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008(ConnexionUISchema.controlFieldType3 field)
            : base(field)
		{
			m_sFieldTag = "008";		//fix 008 tag - just to be safe
			AdjustDataLength();
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008(ConnexionUISchema.controlFieldType4 field)
            : base(field)
		{
			m_sFieldTag = "008";		//fix 008 tag - just to be safe
			AdjustDataLength();
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008(ConnexionUISchema.controlFieldType5 field)
            : base(field)
		{
			m_sFieldTag = "008";		//fix 008 tag - just to be safe
			AdjustDataLength();
		}

		#endregion

		//overrides base, so that we can prefix the data with 20 or 19 based on its first digit (5-or-lower = 20, 6-or-higher = 19)
		public override System.Xml.XmlNode CreateXmlNode(System.Xml.XmlDataDocument docRoot)
		{
			System.Xml.XmlNode node = null;

			if (docRoot != null) 
			{
                // we need to make it c008 to be accepted by the verifier
				node = docRoot.CreateNode(XmlNodeType.Element, "c" + m_sFieldTag, "");
				// The century is chosen from the first digit, e.g. "99..." gets "19" and "05..."
				// gets "20". Null or empty data gives an element with no text.
				if (m_sFieldData != null && m_sFieldData.Length > 0) 
				{
					if (m_sFieldData[0] < '6')
						node.InnerText = "20" + m_sFieldData;
					else
						node.InnerText = "19" + m_sFieldData;
                }
			}
			return node;
		}

		/// <summary>
		/// method to pad a field data with extra spaces in the front and end
		/// to standardize 008 field length
		/// </summary>
		private void AdjustDataLength()
		{
			m_sFieldData = AddSpaces(m_sFieldData, 40);
		}
	}
}
