using System.Xml;

namespace CatRecordLib
{
	/// <summary>
	/// derives from Field008, handling of Serials
	/// </summary>
	public class Field008Serial : Field008
	{
		//specifies record length in a fixed fields (for Serial)
		public const int FIXED_FIELD_008_DATA_LENGTH = 40;

		//constructor
		public Field008Serial(string data) : base(data)
		{
		}

		//constructor
		public Field008Serial(XmlNode node)
            : base(node)
		{
		}

		#region Constructors that take different database types

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008Serial(ConnexionUISchema.controlFieldType field)
            : base(field)
		{
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008Serial(ConnexionUISchema.controlFieldType1 field)
            : base(field)
		{
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008Serial(ConnexionUISchema.controlFieldType2 field)
            : base(field)
		{
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008Serial(ConnexionUISchema.controlFieldType3 field)
            : base(field)
		{
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008Serial(ConnexionUISchema.controlFieldType4 field)
            : base(field)
		{
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="field">Pointer to DataLink object.</param>
        public Field008Serial(ConnexionUISchema.controlFieldType5 field)
            : base(field)
		{
		}
		#endregion
	}
}
