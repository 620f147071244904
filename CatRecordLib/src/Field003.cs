using System.Xml;
using UtilityLib;
using TemplateEditor;

namespace CatRecordLib
{
	/// <summary>
	/// 003 is a one-time fixed field that is the abbreviation of the entity owning 001
    ///  which is always OCoLC or OCa.
	/// </summary>
	public class Field003 : FixedField
	{
		const int DEFAULT_FIELD_LENGTH = 5;			//OCoLC
        private string m_sControlSystem;

		/// <summary>
		/// The default control system is "OCoLC", also the data; 003 is hidden from the user in
		/// every constructor.
		/// </summary>
		public Field003() : base("003","OCoLC")
        {
            m_sControlSystem = "OCoLC";
			m_bDisplayable = false;
        }

		public Field003(string data) : base("003",data)
		{
			m_sControlSystem = data;
			m_bDisplayable = false;
		}

        public Field003(XmlNode node)
            : base(node)
		{
			m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
		}

        #region Constructors that takes different database types
        ///
        /// Constructor 
        ///     @param	field = Pointer to DataLink object.
        ///
        public Field003(ConnexionUISchema.controlFieldType field) : base(field)
        {
            // The tag is forced to "003" whatever the schema object carried.
            m_sFieldTag = "003";		//fix 003 tag - just to be safe
            m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
        }

        ///
        /// Constructor 
        ///     @param	field = Pointer to DataLink object.
        ///
        public Field003(ConnexionUISchema.controlFieldType1 field)
            : base(field)
        {
            m_sFieldTag = "003";		//fix 003 tag - just to be safe
            m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
        }

        ///
        /// Constructor 
        ///     @param	field = Pointer to DataLink object.
        ///
        public Field003(ConnexionUISchema.controlFieldType2 field)
            : base(field)
        {
            m_sFieldTag = "003";		//fix 003 tag - just to be safe
            m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
        }

        ///
        /// Constructor 
        ///     @param	field = Pointer to DataLink object.
        ///
        public Field003(ConnexionUISchema.controlFieldType3 field)
            : base(field)
        {
            m_sFieldTag = "003";		//fix 003 tag - just to be safe
            m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
        }

        ///
        /// Constructor 
        ///     @param	field = Pointer to DataLink object.
        ///
        public Field003(ConnexionUISchema.controlFieldType5 field) : base(field)
        {
            m_sFieldTag = "003";		//fix 003 tag - just to be safe
            m_sControlSystem = m_sFieldData;
						m_bDisplayable = false;
        }
		#endregion

		/// <summary>
		/// Restricts this field from all edits; nothing is stored to the record editor.
		/// </summary>
		/// <param name="editor">The record editor</param>
		/// <returns>Always true</returns>
		public override bool SetEditorText(RecordEditor editor) 
		{
			// Nothing is shown for 003, yet success is reported so record loading carries on.
			return true;
		}

		// clone
		public override object Clone()
		{
			Field003 f = new Field003(m_sFieldData);
			Copy(f);
			return f;
		}

		// copy into given fixed field
		public override void Copy(Field fd)
		{
			if (fd != null) 
			{
				base.Copy(fd);
				((Field003)fd).m_sControlSystem = m_sControlSystem;
			}
		}
	}
}
