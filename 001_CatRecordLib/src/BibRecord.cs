using System;
using System.Collections;
using System.Xml;
using ConnexionUISchema;
using DataLib;
using UtilityLib;

namespace CatRecordLib
{
	public abstract class BibRecord : MarcRecord
	{
		/// <summary>
		/// Local file types of the save files of the HPB and MCS records.
		/// </summary>
		protected static class SharedData
		{
			public const LocalFileBase.Type HPB_ONLINE_SF = LocalFileBase.Type.HPB_ONLINE_SF;
			public const LocalFileBase.Type LOCAL_MCS_SF = LocalFileBase.Type.LOCAL_MCS_SF;
			public const LocalFileBase.Type MCS_ONLINE_SF = LocalFileBase.Type.MCS_ONLINE_SF;
		}

		#region Constructors
		public BibRecord(System.Windows.Forms.Form mainWnd) : base(mainWnd)
		{
		}

		public BibRecord(System.Windows.Forms.Form mainWnd, Utility.RecordMediaType type)
			: base(mainWnd, type)
		{
		}

		public BibRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
		}
		#endregion Constructors

		/// <summary>
		/// Applies the bibliographic constant data record to this record. Returns true on success.
		/// </summary>
		public bool ApplyBibCD(BibCDRecord cdRec, Utility.ApplyConstantDataFields applyMethod)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gives the title for a brief list and sets sISBNOrISSN to the record's ISBN or ISSN, or
		/// leaves it as it is when there is none.
		/// </summary>
		public string GetBriefListTitle(ref string sISBNOrISSN)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Code of the library that contributed (holds) the record.
		/// </summary>
		protected string GetContributingLibaryCode()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Text of an action status as stored in the local data of the schema record; bComp
		/// selects the form stored in CompActionStatus. sKey is the resource key of the action.
		/// </summary>
		protected string ActionStatusToEnhancedString(Utility.ActionsStatus eStatus, string sKey, bool bComp)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Converts the admin data of a save file schema record to the AdminType of the record.
		/// </summary>
		protected AdminType ConvertAdminType(AdminType1 admin)
		{
			throw new NotImplementedException();
		}

		internal override string GetSubfieldsNoDelimsAndCodes(VarField vfField, ArrayList alExclude)
		{
			throw new NotImplementedException();
		}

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
			return false;
		}

		public override bool IsBibRecord()
		{
			return true;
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
		/// Creates an empty 001 of the bibliographic kind.
		/// </summary>
		protected override Field001 CreateNewField001()
		{
			return new Field001Bib("");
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

		public virtual void AddHoldingsInfo(CDFRecType cdfrec)
		{
			throw new NotImplementedException();
		}

		public virtual void AddHoldingsInfo(CDFRecType1 cdfrec)
		{
			throw new NotImplementedException();
		}

		public virtual void AddIngestIndexingStatus(CDFRecType cdfrec)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Only the HPB records override this.
		/// </summary>
		public virtual bool IsHPBRecord()
		{
			return false;
		}
	}
}
