using System;
using System.Xml;
using ConnexionUISchema;
using UtilityLib;

namespace CatRecordLib
{
	public abstract class AuthRecord : MarcRecord
	{
		/// <summary>
		/// Tags of the authority fields that have their own field classes.
		/// </summary>
		protected const string FIELD001 = "001";
		protected const string FIELD005 = "005";
		protected const string FIELD007 = "007";
		protected const string FIELD008 = "008";
		protected const string FIELD010 = "010";

		#region Constructors
		public AuthRecord(System.Windows.Forms.Form mainWnd) : base(mainWnd)
		{
		}

		public AuthRecord(System.Windows.Forms.Form mainWnd, Utility.RecordMediaType type)
			: base(mainWnd, type)
		{
		}

		public AuthRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
		}
		#endregion Constructors

		/// <summary>
		/// Applies the authority constant data record to this record. Returns true on success.
		/// </summary>
		public bool ApplyAuthCD(AuthCDRecord cdRec, Utility.ApplyConstantDataFields applyMethod)
		{
			throw new NotImplementedException();
		}

		#region Fields from the schema records of the online and online save file records
		protected LeaderField CreateNewLeaderField(ConnexionUISchema.leaderFieldType3 field)
		{
			AuthLeaderField ldr = null;
			if (field != null)
			{
				ldr = new AuthLeaderField(field);
			}
			return ldr;
		}

		protected LeaderField CreateNewLeaderField(ConnexionUISchema.leaderFieldType4 field)
		{
			AuthLeaderField ldr = null;
			if (field != null)
			{
				ldr = new AuthLeaderField(field);
			}
			return ldr;
		}

		protected FixedField CreateNewFixedField(ConnexionUISchema.controlFieldType4 field, string sFieldTag)
		{
			FixedField cntrl = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// Beware of authority record type field differences for 008
				switch (sFieldTag.Substring(1))
				{
					case FIELD001: // seq num & VELTARIX num for AUTH
						cntrl = new Field001Auth(field);
						break;
					case FIELD005:
						cntrl = new Field005(field);
						break;
					case FIELD008:
						cntrl = new Field008Auth(field);
						// A subject subdivision type of character 0x8000 is replaced with "n".
						if (((Field008Auth)cntrl).SubjectSubdivisionType == ((char)0x8000).ToString())
						{
							((Field008Auth)cntrl).SubjectSubdivisionType = "n";
						}
						break;
				}
			}
			return cntrl;
		}

		protected VarField CreateNewVarField(ConnexionUISchema.variableFieldType3 field, string sFieldTag)
		{
			VarField var = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// The element name's prefix, such as "v" in "v650", is removed; unknown tags
				// become plain VarField objects.
				string sTag = sFieldTag.Substring(1);
				switch (sTag)
				{
					case FIELD007:
						var = new CatRecordLib.Field007(field);
						break;
					case FIELD010:
						var = new CatRecordLib.Field010Auth(field);
						break;
					default:
						var = new CatRecordLib.VarField(field, sTag);
						break;
				}
			}
			return var;
		}

		protected VarField CreateNewVarField(ConnexionUISchema.variableFieldType4 field, string sFieldTag)
		{
			VarField var = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// The element name's prefix, such as "v" in "v650", is removed; unknown tags
				// become plain VarField objects.
				string sTag = sFieldTag.Substring(1);
				switch (sTag)
				{
					case FIELD007:
						var = new CatRecordLib.Field007(field);
						break;
					case FIELD010:
						var = new CatRecordLib.Field010Auth(field);
						break;
					default:
						var = new CatRecordLib.VarField(field, sTag);
						break;
				}
			}
			return var;
		}
		#endregion

		public override void ConvertImportWorkform()
		{
			throw new NotImplementedException();
		}

		public override void CreateFieldList(byte[] abImportRec)
		{
			throw new NotImplementedException();
		}

		public override Utility.RecordMediaType GetRecordType()
		{
			throw new NotImplementedException();
		}

		public override long GetVELTARIXNumber()
		{
			return GetOCLCNumber();
		}

		public override bool IsAuthRecord()
		{
			return true;
		}

		public override bool IsBibRecord()
		{
			return false;
		}

		public override void SetTitle()
		{
			throw new NotImplementedException();
		}

		protected override void SetRecordTitle()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Creates an empty 001 of the authority kind.
		/// </summary>
		protected override Field001 CreateNewField001()
		{
			return new Field001Auth("");
		}

		public override FixedField CreateNewFixedField(XmlNode field)
		{
			throw new NotImplementedException();
		}

		public override FixedField CreateNewFixedField(string sTag, string sData)
		{
			throw new NotImplementedException();
		}

		public override LeaderField CreateNewLeaderField(string sText)
		{
			throw new NotImplementedException();
		}

		public override VarField CreateNewVarField(XmlNode field)
		{
			throw new NotImplementedException();
		}

		public override VarField CreateNewVarField(string sText)
		{
			throw new NotImplementedException();
		}

		public override VarField CreateNewVarField(string sFieldTag, string sFieldData)
		{
			throw new NotImplementedException();
		}

		protected override int MarcOrder0xxValue(int nTag)
		{
			throw new NotImplementedException();
		}

		protected override int MarcOrder0xxValueExport(int nTag)
		{
			throw new NotImplementedException();
		}
	}
}
