using System;
using System.Xml;
using ConnexionUISchema;
using UtilityLib;

namespace CatRecordLib
{
	public abstract class BibRecord : MarcRecord
	{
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
			throw new NotImplementedException();
		}

		public override bool IsAuthRecord()
		{
			throw new NotImplementedException();
		}

		public override bool IsBibRecord()
		{
			throw new NotImplementedException();
		}

		public override void SetTitle()
		{
			throw new NotImplementedException();
		}

		protected override void SetRecordTitle()
		{
			throw new NotImplementedException();
		}

		protected override Field001 CreateNewField001()
		{
			throw new NotImplementedException();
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

		public virtual bool IsHPBRecord()
		{
			throw new NotImplementedException();
		}
	}
}
