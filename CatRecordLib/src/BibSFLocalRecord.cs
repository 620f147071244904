// BibSFLocalRecord.cs - subclass of BibSFRecord that store Bib Local SaveFile records

using System;
using System.Collections;
using System.IO;
using System.Text ;
using System.Windows.Forms;
using System.Xml.Serialization;

using UtilityLib;
using ConnexionUISchema;
using DataLib;

namespace CatRecordLib
{
	/// <summary>
	/// subclass of BibSFRecord that stores BibSF Local Saved File records
	/// </summary>
	/// 
	public class BibSFLocalRecord : BibSFRecord
	{
		// data fields
		// search match information
		public DateTime m_dateTimeResaved = DateTime.MinValue;
		public string m_sLFTitle;
		public string m_sLFName;
		public string m_sLFTitleVernacular;
		public string m_sLFNameVernacular;
		public string m_sLFControlNum;
		public string m_sLFHoldLibCode;
		public string m_sLibrary;
		public string m_sRecordDate;
		public string m_sCatL;
		public string m_sTitleWordList;
		public string m_sNameWordList;
		public string m_sTitleOtherLangWordList;
		public string m_sNameOtherLangWordList;
		public string m_sCtrlNumWordList;
		public string m_sHoldCodeWordList;
		public string m_sStNumWordList;
        private string m_sReserveXML;
        // serializing class to parse reserved XML 
        public class BibReserve
        {
            public AdminType admin;
            public AdminType1 admin1;
            public v1100FieldType1 v1100;
            public variableFieldType1[] v2001;
            public variableFieldType1[] v4000;
        };
        /// <summary>
        /// Built once and shared by every instance, because building an XmlSerializer for a type is
        /// costly.
        /// </summary>
        private static XmlSerializer m_serializer = new XmlSerializer(typeof(BibReserve));

		// constructors and inits
		public BibSFLocalRecord(Form mainWnd) : base(mainWnd)
		{
			m_databaseId = Db.Type.CR_BIB_VELTARIX_SAVED;
		}
        public BibSFLocalRecord(Form mainWnd, UtilityLib.Utility.RecordMediaType type) : base(mainWnd, type)
		{
            m_databaseId = Db.Type.CR_BIB_VELTARIX_SAVED;
		}
        public BibSFLocalRecord(Form mainWnd, RecordManager recManager, UtilityLib.Utility.RecordMediaType type) : base(mainWnd, recManager, type)
		{
            m_databaseId = Db.Type.CR_BIB_VELTARIX_SAVED;
		}
		public BibSFLocalRecord(Form mainWnd, CatRecord rec) : base(mainWnd)
		{
			// this constructor copies the given record into a new LocalFile record
			m_databaseId = Db.Type.CR_BIB_VELTARIX_SAVED;

			// first copy contents to this one
			rec.Copy(this);

			// set the VELTARIX number back to NOT NEW and 
			// convert 001 back to OCLCnum
            FixedField AF = (FixedField)GetFirstField("001");
			// if there is no 001 field, go ahead and create one
			if (AF == null)
			{
				// The new 001 is attached only when the fixed field list exists; if it does not,
				// AF is still filled in below but stays outside the record.
				AF = CreateNewField001();
				if ( m_fixedFieldList != null )
					m_fixedFieldList.Add(AF);				
			}
			// -1 means the source record has no number, so the 001 gets the new-record marker
			// instead.
			if (rec.GetVELTARIXNumber() != -1)
			{
				AF.Data = rec.GetVELTARIXNumber().ToString();
			}
			else
			{
				AF.Data = MarcRecord.m_sNew;
			}

            // saved file number
            // datetimeresaved
            if (rec.IsOnline() == false)
            {
                this.SavefileNumber = rec.SavefileNumber;
                this.DateTimeResaved = rec.DateTimeResaved;
            }

			// copy the outline methods statuses from CatRecord to BibSF_LF_Record
			m_ReplaceStatus = rec.ReplaceStatus;
			m_ProduceStatus = rec.ProduceStatus;
			m_SubmitStatus = rec.SubmitStatus;
			m_UpdateHoldingsStatus = rec.UpdateHoldingsStatus;
			m_ValidateStatus = rec.ValidateStatus;
			m_DeleteHoldingsStatus = rec.DeleteHoldingsStatus;
			m_ExportStatus = rec.ExportStatus;
			m_LabelStatus = rec.LabelStatus;

			// copy misc. fields
			m_editor = rec.editor;
			HoldingsCount = rec.HoldingsCount;
			Held = rec.Held;
			MyStatus = rec.MyStatus;
			InstSymbol = rec.InstSymbol;
			SourceStatus = rec.SourceStatus;
			WorkflowStatus = rec.WorkflowStatus;
			m_sImportValue = rec.ImportValue;
			SubmittedInsts = rec.SubmittedInsts;
			RecordManager = rec.RecordManager;
			LocalHoldingsIndicator = rec.LocalHoldingsIndicator;

			// copy IR info
			HasIRs = rec.HasIRs;
			TotalIRCount = rec.TotalIRCount;
			LibIRCount = rec.LibIRCount;

			CatL = rec.GetCatL();

			// bug fix for AutoCat records - reset source status to f if original status
			// is 0x. The AutoCat record status was being left at 0x
			// NOTE: I checked the LastRecord and others and you can't change from a local
			// record to a new initial doc either (to 0i).
			if(SourceStatus == UtilityLib.Utility.SourceStatus.Initial)
				SourceStatus = UtilityLib.Utility.SourceStatus.Local;
		}

		public override bool IsOnline()
		{
			// A local saved record is online only once saved to the online save file.
			bool bOnline = (m_databaseId == Db.Type.OnlineBibSavefile);

			return bOnline;
		}

		public override bool IsSavedLocally()
		{
			bool bSavedLocally = false;
			// A save file number of zero or below means the record has not been saved locally yet.
			if ( SavefileNumber > 0 )
				bSavedLocally = true;

			return bSavedLocally;
		}
        public void Parse()
        {
            // extract key fields into serchable data values
            // the purpose is to consolidate informationa about the record in human-readable
            // format, so that it can be searched via a db query
            ParseTitle();
            ParseName();
            ParseControlNumber();
            ParseHoldLibCode();
            ParseStandardNumber();

            // contributing (holding) library code
            m_sLibrary = GetContributingLibaryCode();

            // record date
            m_sRecordDate = GetRecordDate();
        }

        private void ParseTitle()
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbVern = new StringBuilder();

            // get all 880s since we may need them to get the vernacular version of the fields
            Field[] vf880Array = GetFields(FIELD_880);

            // title
            VarField vf245 = (VarField)GetFirstField("245");
            if ( vf245 != null)
            {
                // get the non-filing characters if needed
                sb.Append(GetTitleWithNonFiling(vf245));

                sb.Append(GetSubfieldData(vf245, "b"));
                sb.Append(GetSubfieldData(vf245, "f"));
                sb.Append(GetSubfieldData(vf245, "g"));
                sb.Append(GetSubfieldData(vf245, "k"));
                sb.Append(GetSubfieldData(vf245, "n"));
                sb.Append(GetSubfieldData(vf245, "p"));
                // The 246 pieces are added to the same builder after this point, so m_sLFTitle
                // holds only the 245 while the word list holds both.
                m_sLFTitle = sb.ToString();

                // now get the vernacular version
                if ( vf880Array != null )
                {
                    bool bFound = false;
                    // Only the first 880 whose linking tag and number match is used; further
                    // matches are ignored.
                    for ( int ii=0; ii<vf880Array.Length && !bFound; ii++)
                    {
                        VarField vf = (VarField)vf880Array[ii];
                        // Every 880 is cast to VarField, so a field of another type in the 880
                        // list would throw here.
                        if ( vf.LinkingTag == vf245.Tag && vf.LinkingNumber == vf245.LinkingNumber)
                        {
                            // get the non-filing characters if needed
                            sbVern.Append(GetTitleWithNonFiling(vf));

                            sbVern.Append(GetSubfieldData(vf,"b"));
                            sbVern.Append(GetSubfieldData(vf,"f"));
                            sbVern.Append(GetSubfieldData(vf,"g"));
                            sbVern.Append(GetSubfieldData(vf,"k"));
                            sbVern.Append(GetSubfieldData(vf,"n"));
                            sbVern.Append(GetSubfieldData(vf,"p"));

                            bFound = true; // exit loop
                        }
                    }
                }
            }

            // (246) alternative title(s)
            Field [] vf246Array = GetFields("246");
            if ( vf246Array != null )
            {
                foreach (VarField vf in vf246Array)
                {
                    // normal (romanized) version
                    sb.Append(GetSubfieldData(vf, "a"));
                    sb.Append(GetSubfieldData(vf, "b"));
                    sb.Append(GetSubfieldData(vf, "f"));
                    sb.Append(GetSubfieldData(vf, "g"));
                    sb.Append(GetSubfieldData(vf, "n"));
                    sb.Append(GetSubfieldData(vf, "p"));

                     // now get the vernacular version
                    if ( vf880Array != null )
                    {
                        bool bFound = false;
                        for ( int ii=0; ii<vf880Array.Length && !bFound; ii++)
                        {
                            VarField vfVern = (VarField)vf880Array[ii];
                            if ( vfVern.LinkingTag == vf.Tag && vfVern.LinkingNumber == vf.LinkingNumber)
                            {
                                sbVern.Append(GetSubfieldData(vfVern,"a"));
                                sbVern.Append(GetSubfieldData(vfVern,"b"));
                                sbVern.Append(GetSubfieldData(vfVern,"f"));
                                sbVern.Append(GetSubfieldData(vfVern,"g"));
                                sbVern.Append(GetSubfieldData(vfVern,"n"));
                                sbVern.Append(GetSubfieldData(vfVern,"p"));

                                bFound = true; // exit loop
                            }
                        }
                    }

                }
            }

            // Pieces are joined with no separator, so neighbouring subfields run together in the
            // word list.
            m_sTitleWordList = sb.ToString();
            m_sLFTitleVernacular = sbVern.ToString();
        }

        // consider the value of indicator 2 to see if     
        // the title is to be filed under a non-filing character/word/article
        private string GetTitleWithNonFiling(VarField vfTitle)
        {
            // get the basic title
            string sTitle = null;
            if (vfTitle != null)
            {
                sTitle = GetSubfieldData(vfTitle, "a");
                // We need to check if the title is to be filed under a non-filing character/word/article
                // if so, move over the title's data
                if (sTitle != null)
                {
                    sTitle = sTitle.Trim();
                    // A blank, zero or filler-mark indicator means nothing is skipped; any other
                    // value is read as the count of leading characters to drop.
                    if (vfTitle.Indicator2 != '\u220E' && vfTitle.Indicator2 != ' ' &&
                        vfTitle.Indicator2 != Convert.ToChar("0"))
                    {
                        // get the # of chars to omit
                        try
                        {
                            // A non-digit indicator makes the conversion throw; the empty catch
                            // below then leaves the trimmed title as it is.
                            int iOmitNum = Convert.ToInt32(Convert.ToString(vfTitle.Indicator2));
                            // move over the proper # of characters if the title is longer
                            // than the # of chars to omit
                            if (iOmitNum < sTitle.Length)
                            {
                                sTitle = sTitle.Substring(iOmitNum);

                                // make the first character upper case
                                if (Char.IsLower(sTitle, 0))
                                    sTitle = Char.ToUpper(sTitle[0]) + sTitle.Substring(1);
                            }
                        }
                        catch 
                        {
                        }
                    }
                }
            }
            return sTitle;
        }
        private void ParseName()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetAllFieldData("100"));
            sb.Append(GetAllFieldData("110"));
            sb.Append(GetAllFieldData("111"));
            sb.Append(GetAllFieldData("130"));
            // The main entry fields are captured first; the same builder then gets the added
            // entries, so the word list starts with the main name.
            m_sLFName = sb.ToString().Trim();

            sb.Append(GetAllFieldData("700"));
            sb.Append(GetAllFieldData("710"));
            sb.Append(GetAllFieldData("711"));
            sb.Append(GetAllFieldData("730"));
            m_sNameWordList = sb.ToString().Trim();

            StringBuilder sbVern = new StringBuilder();
            // append the vernacular version of the fields, if one exists
            sbVern.Append(GetAllVernacularFieldData("100"));
            sbVern.Append(GetAllVernacularFieldData("110"));
            sbVern.Append(GetAllVernacularFieldData("111"));
            sbVern.Append(GetAllVernacularFieldData("130"));

            sbVern.Append(GetAllVernacularFieldData("700"));
            sbVern.Append(GetAllVernacularFieldData("710"));
            sbVern.Append(GetAllVernacularFieldData("711"));
            sbVern.Append(GetAllVernacularFieldData("730"));
            m_sLFNameVernacular = sbVern.ToString().Trim();
        }

        private void ParseControlNumber()
        {
            string sCN = null;

            // get the 001 field data
            FixedField fixedField = (FixedField)GetFirstField("001");
            if (fixedField != null)
            {
                if ( fixedField.Data != null )
                {
                    sCN = fixedField.Data;
                    // m_sLFControlNum keeps only the 001; the 019 $a is added straight after it,
                    // with no separator, for the word list only.
                    m_sLFControlNum = sCN;
                }
            }

            // get 019 field data 
            VarField f019 = (VarField)GetFirstField("019");
            if (f019 != null)
                sCN += GetSubfieldData(f019, "a");
               
            // tie 'em all together
            m_sCtrlNumWordList = sCN;
        }
        private void ParseHoldLibCode()
        {
            string sHC = null;

            // get 049 field data
            VarField f049 = (VarField)GetFirstField("049");
            if (f049 != null)
                sHC = GetSubfieldData(f049, "a");

            // format the local Holding Code so it is in line
            // the way that holding library codes are specified
            // <<remove commas and brackets: ex:  NEW YORK, N.Y., [NNNA],  to NEW YORK, N.Y., NNNA>>
            // note that [ should always be followed by a corresponding ]!
            if (sHC != null)
            {
                int index = 0;

                // remove all commas
                index = sHC.IndexOf(',');
                while (index > -1)
                {
                    // remove this comma
                    sHC = sHC.Substring(0, index) + sHC.Substring(index + 1, sHC.Length - (index + 1));
                    // find the next comma
                    index = sHC.IndexOf(',');
                }

                // remove bracketed characters and brackets
                index = sHC.IndexOf('[');
                // A '[' with no ']' after it ends the loop and stays in the text.
                int indexEnd = index > -1 ? sHC.IndexOf(']', index) : -1;
                while (index > -1 && indexEnd > -1)
                {
                    // remove this bracketed section
                    sHC = sHC.Substring(0, index) + sHC.Substring(indexEnd + 1, sHC.Length - (indexEnd + 1));
                    // continue to remove any bracketed sections
                    index = sHC.IndexOf('[');
                    indexEnd = index > -1 ? sHC.IndexOf(']', index) : -1;
                }

                // save this
                m_sHoldCodeWordList = sHC.Trim(); // make searchable

                // break out first token
                // get the LF HC no matter what (first part of string)
                // so we can apply local params
                m_sLFHoldLibCode = m_sHoldCodeWordList;

                // get the first token
                index = m_sLFHoldLibCode.IndexOf(' ');
                if (index > -1)
                    m_sLFHoldLibCode = m_sLFHoldLibCode.Substring(0, index);                
            }
        }
        private void ParseStandardNumber()
        {
            string sSN = null;  // string to get standard numbers

            // 010 field
            Field[] fieldArray = GetFields("010");
            if (fieldArray != null)
            {
                foreach (VarField vf in fieldArray)
                {
                    // Plain assignment here, so with several 010 fields only the last one is kept;
                    // later fields are appended.
                    sSN = GetSubfieldData(vf, "a");
                    sSN += GetSubfieldData(vf, "b");
                    sSN += GetSubfieldData(vf, "z");
                }
            }

            // 020 field
            fieldArray = GetFields("020");
            if (fieldArray != null)
            {
                foreach (VarField vf in fieldArray)
                {
                    sSN += GetSubfieldData(vf, "a");
                    sSN += GetSubfieldData(vf, "z");
                }
            }

            // 022 field
            fieldArray = GetFields("022");
            if (fieldArray != null)
            {
                foreach (VarField vf in fieldArray)
                {
                    sSN += GetSubfieldData(vf, "a");
                    sSN += GetSubfieldData(vf, "y");
                    sSN += GetSubfieldData(vf, "z");
                }
            }

            // 028 field
            fieldArray = GetFields("028");
            if (fieldArray != null)
            {
                foreach (VarField vf in fieldArray)
                {
                    sSN += GetSubfieldData(vf, "a");
                }
            }

            m_sStNumWordList = sSN;
        }
        private string GetRecordDate()
        {
            string sDate = null;
            
            Field008Bib fld = (Field008Bib)GetFirstField("008");
            if (fld != null)
            {
                string sDate1 = fld.Date1;
                // A date starting with the filler mark counts as no date, and null is returned.
                if (sDate1 != null && sDate1.Length > 0 &&
                    sDate1[0] != '\u220E')
                {
                    // if there is a value in date 1, use it
                    sDate = fld.Date1;
                }

            }

            return sDate;
        }

		/// <summary>
		/// return the record's title for search performance
		/// this one strips diacritics for name/title cycling searches
        /// and no longer unescapes search text for design 5.0
		/// </summary>
		public override string GetRecordTitle()
		{
			return GetRecordTitle(false);
		}

        // return the title with all diacritics included on both the 245 and its vernacular version
        public override string GetRecordTitleWithDiacritics()
        {
            ParseTitle();

            // get just the stuff before the subfield $c of the 245
            string sTitle = GetSubstringOf245(255);

            // remove the first subfield if it is a $6
            if (sTitle.Length > 10 && sTitle.Substring(0, 2) == VarField.SUBFIELD_DELIMITER + "6")
                sTitle = sTitle.Substring(10);            

            // now add the vernacular version, if there is one
            if ( m_sLFTitleVernacular != null && m_sLFTitleVernacular != "")
            {
                // The vernacular title goes in front of the romanized one.
                sTitle = m_sLFTitleVernacular + " " + sTitle;
            }
            return sTitle;
        }

		/// <summary>
		/// return the record's title with or without diacritics for search performance
        /// no longer unescapes search text for design 5.0
		/// </summary>
		public override string GetRecordTitle(bool bKeepDiacritics)
		{
			// get the title
			ParseTitle();
			string sTitle = m_sLFTitle;

			// STRIP OFF UNNECESSARY CHARS
			// strip off "= : / ;" characters - Bug #715)
			char[] achTrim = new char[] {'=',':','/', ';', ',', '\\'};
			if (sTitle != null && sTitle.Length > 0)
			{
				sTitle = sTitle.TrimEnd();

				if (!bKeepDiacritics)
					// remove diacritics from the title
					// if it doesn't have escaped decimals or hex codes (for diacritics)
					sTitle = CatRecordUtil.StripDiacritics(sTitle);

			}
			if (sTitle != null && sTitle.Length > 0)
			{
				StringBuilder sb = new StringBuilder();
				for (int ii=0; ii < sTitle.Length; ii++)
				{
					// if char is not a bad one, append it
					if (Array.IndexOf(achTrim, sTitle[ii]) == -1)
						sb.Append(sTitle[ii]);
				}
				sTitle = sb.ToString();
			}
			
			// Trim title of whitespace (Atlas Bug 3249)
			if (sTitle != null)
				sTitle = sTitle.Trim();

			return sTitle;
		}
		
		/// <summary>
		/// sets the record title to the first 245 field
		/// sets the record title for the DataTable row name 'DisplayText'
        /// set the doc window title to curr Border Text + " " + save file name
		/// </summary>
		protected override void SetRecordTitle()
		{
			// set the cataloging title
			string sTitle = "";

            // get the 245 subfield $anfgkp
            char[] achTitleCodes = new char[] { 'a', 'f', 'g', 'k', 'n', 'p' };

            // characters that are ok to appear after a title but not at end
            // strip off :,/,; characters - Bug #715.  also, remove = (needed for 800 title NB
            // also remove '\'
            char[] achOkAfterTitle = new char[] { '=', ':', '/', ';', ',', '\\' };

			// use the editor dependent information for a more accurate title
			if (m_editor != null)
			{
                // get the subfields
                VarField vfTitle = (VarField)GetFirstField("245");
                if ( vfTitle != null )
                {
                    // Subfields are taken in the order they appear in the field, with a space
                    // after each matched subfield.
                    for (int ii = 0; ii < vfTitle.SubfieldCount; ii++)
                    {
                        Subfield sf = vfTitle.GetSubfieldByIndex(ii);

                        // if this is one of the target title subfields, append the text
                        if (sf != null && sf.Data != null && Array.IndexOf(achTitleCodes, sf.Code) > -1)
                            sTitle += sf.Data + " ";
                    }

                    if (sTitle.Length > 0)
                    {
                        // remove trailing whitespace
                        sTitle = sTitle.TrimEnd();

                        // remove diacritics from the title
                        sTitle = CatRecordUtil.StripDiacritics(sTitle);
                    }
                }

				// strip out junk
				if(sTitle.Length > 0)
				{
					StringBuilder sb = new StringBuilder();
					for (int ii=0; ii < sTitle.Length; ii++)
					{
						// if char is not a bad one, append it
						if (Array.IndexOf(achOkAfterTitle, sTitle[ii]) == -1)
							sb.Append(sTitle[ii]);
					}
					sTitle = sb.ToString();
				}
			}

			m_sCatTitle = sTitle;

			string sWindowBorderText = GetWindowBorderText();
            if (sWindowBorderText == null)
                sWindowBorderText = "";

            // get the local save file name w/out the path
            string sFileName = m_sLocalFilePath;
            try
            {
                if (m_sLocalFilePath != null)
                {
                    // Only backslash is treated as a path separator; with none, the whole path is
                    // shown.
                    int idxSlash = m_sLocalFilePath.LastIndexOf('\\');
                    if (idxSlash != -1 ) sFileName = m_sLocalFilePath.Substring(idxSlash+1);

                }
            }
            catch { }

			// Example: border "Bib" and file "a.bib" with title "Cats" give "Bib (a.bib): Cats".
			SetTitle( sWindowBorderText + " (" + sFileName + "): " + sTitle );
		}

		public override Object CloneObj()
		{
			BibSFLocalRecord newRec = new BibSFLocalRecord(m_mainWnd, m_RecordManager, m_MediaType);
			Copy(newRec);

			return newRec;
		}


		/// <summary>
		/// Sets Header in marc editor and hides the expiration days
		/// </summary>
		/// 
		public override void SetHeader()
		{
            base.SetHeader();

            // Local records have no expiry, so the expiry days are hidden after the base header is
            // set.
            if (m_editor != null)
                m_editor.ShowExpiresDays = false;
		}


        public override string ReserveXML
        {
            get
            {
                // convert the reserved ArrayList to a string
                if (m_sReserveXML == null)
                {
                    if (m_reserveList != null)
                    {
                        // reserved data container
                        BibReserve reserve = new BibReserve();

                        // first, put the variable fields (2001, 4000) into an array of variableFieldType1
                        // since they occur multiple times
                        // count them first so we only have to instantiate one array
                        int count2001 = 0;
                        int count4000 = 0;
                        if (m_reserveNameList != null)
                        {
                            foreach (string sName in m_reserveNameList)
                            {
                                if (sName == "v2001")
                                    count2001++;
                                else if (sName == "v4000")
                                    count4000++;
                            }
                            // The arrays are sized only when m_reserveNameList exists; the loop
                            // below fills them only under the same condition, so they are never
                            // indexed while still null.
                            reserve.v2001 = new variableFieldType1[count2001];
                            reserve.v4000 = new variableFieldType1[count4000];
                        }

                        // some counters for the arrays
                        int ix2001 = 0;
                        int ix4000 = 0;

                        // save each variable length reserve field to a string
                        for (int ii = 0; ii < m_reserveList.Count; ii++)
                        {
                            Object obj = m_reserveList[ii];
                            if (obj != null)
                            {
                                Type objType = obj.GetType();
                                // save/store object types that we know we're interested in
                                if (objType == typeof(v1100FieldType1))
                                {
                                    reserve.v1100 = (v1100FieldType1)obj;
                                }
                                else if (objType == typeof(variableFieldType1))
                                {
                                    // in this case we had to stored several 2001s and 4000s
                                    // so we need to check which one by name, which is stored
                                    // separately in the reserveNameList
                                    if (m_reserveNameList != null && m_reserveNameList.Count > ii)
                                    {
                                        // Any name other than "v2001" lands in the v4000 array, so
                                        // the names must line up index for index with
                                        // m_reserveList, and the counts taken above must match or
                                        // the array index runs past its end.
                                        if ((string)m_reserveNameList[ii] == "v2001")
                                            reserve.v2001[ix2001++] = (variableFieldType1)obj;
                                        else
                                            reserve.v4000[ix4000++] = (variableFieldType1)obj;
                                    }
                                }
                                else if (objType == typeof(AdminType))
                                {
                                    // remove the cat code fields because complex
                                    // types (StatusDataType) can't be serializd
                                    AdminType admin = (AdminType)m_reserveList[ii];
                                    // StatusData is set to null on the stored object too, because
                                    // the serializer cannot write that type; the value is gone
                                    // from the record afterwards.
                                    if (admin.CORCInfo != null)
                                        admin.CORCInfo.StatusData = null;
                                    reserve.admin = admin;
                                }
                                    // for connexion db
                                else if (objType == typeof(AdminType1))
                                {
                                    // remove the cat code fields because complex
                                    // types (StatusDataType) can't be serializd
                                    AdminType1 admin = (AdminType1)m_reserveList[ii];

                                    // fixed 7/15/04 - needed for CatRecordUtil.CloneMARCRecord()
                                    // because the SaveFile and LocalRecordData are in this element
                                    // and they're needed to write the local record for catrecloc.  it was
                                    // losing the cached save file number.  the row containing the record
                                    // in the catrecloc had a none or <null> col1
                                    if (admin.SaveFile != null)
                                    {
                                        // SaveKey and Slot are cleared on the live AdminType1
                                        // object held in m_reserveList, not on a copy, so the
                                        // record itself loses them once this getter runs.
                                        admin.SaveFile.SaveKey = null;
                                        admin.SaveFile.Slot = null;
                                    }

                                    if (admin.CORCInfo != null)
                                        admin.CORCInfo.StatusData = null;
                                    reserve.admin1 = admin;
                                }
                                   
                                // etc as needed to xfer stuff that we need but is not serialized
                            }
                        }

                        // now serialize the reserved data and write it to a string
                        MemoryStream stream = new MemoryStream();
                        if (m_serializer != null && stream != null)
                        {
                            m_serializer.Serialize(stream, reserve);
                            // the buffer is bigger than the actual data
                            // so see how many bytes are actually in there
                            long ReserveDataSize = stream.Length;
                            // Serialize writes UTF-8 bytes, which are decoded as UTF-8 here; Length
                            // rather than the buffer size is used because GetBuffer returns the
                            // whole backing array, which can be longer than the data written.
                            m_sReserveXML = Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)ReserveDataSize);
                            stream.Close();
                        }
                    }
                }

                // fixup the new schema elements
                string xmlSchemaNodes = m_sReserveXML;
                // Schema nodes kept aside by the setter are added back on every read, to what is
                // returned and not to the cache, so each read adds them once.
                Utility.AppendSchemaNodesToString(m_NewSchemaNodes, ref xmlSchemaNodes);
                return xmlSchemaNodes;
            }

            set
            {
                // the reserveXML we're given may contain storage for new connextion xml schema elements
                // so parse them out into a m_NewSchemaNodes scratchpad for later use if needed

                string xmlSchemaNodes = value;
                // The new schema nodes are pulled out first so that the remaining XML matches
                // BibReserve and can be deserialized.
                Utility.ParseSchemaNodesFromString(ref xmlSchemaNodes, ref m_NewSchemaNodes);
                m_sReserveXML = xmlSchemaNodes; // parsed version, w/out new xml schema nodes

                if (m_sReserveXML != null && m_sReserveXML != "")
                {
                    // get the admin data from the string
                    BibReserve reserve = null;
                    // The text is encoded as UTF-8 before parsing; Deserialize throws on malformed
                    // XML, and nothing here catches it.
                    Stream streamData = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(m_sReserveXML));
                    if (streamData != null && streamData.CanSeek)    // safety check
                    {
                        streamData.Seek(0, SeekOrigin.Begin);
                        // save the bib record into the VELTARIX record view
                        reserve = (BibReserve)m_serializer.Deserialize(streamData);
                    }

                    // break it out into the appropriate artifacts for this CatRecord
                    if (reserve != null)
                    {
                        // admin
                        if (reserve.admin != null)
                        {
                            // Only one admin entry is added: admin takes precedence, and admin1 is
                            // used only when admin is missing. Both are named "Admin".
                            m_reserveList.Add(reserve.admin);
                            m_reserveNameList.Add("Admin");
                        }
                        else if (reserve.admin1 != null)
                        {
                            m_reserveList.Add(reserve.admin1);
                            m_reserveNameList.Add("Admin");
                        }
                        // 1100
                        if (reserve.v1100 != null)
                        {
                            m_reserveList.Add(reserve.v1100);
                            m_reserveNameList.Add("v1100");
                        }
                        // variable length fields 2001, 4000
                        if (reserve.v2001 != null)
                        {
                            foreach (variableFieldType1 v in reserve.v2001)
                            {
                                m_reserveList.Add(v);
                                m_reserveNameList.Add("v2001");
                            }
                        }
                        if (reserve.v4000 != null)
                        {
                            foreach (variableFieldType1 v in reserve.v4000)
                            {
                                m_reserveList.Add(v);
                                m_reserveNameList.Add("v4000");
                            }
                        }
                    }
                }
            }
        }
		/// <summary>
		/// resave date 
		/// </summary>
		public override System.DateTime DateTimeResaved
		{
			get {return m_dateTimeResaved;	}
			set
			{
				m_dateTimeResaved = value;
				return;
			}
		}

		public string CatL
		{
			get { return m_sCatL; }
			set
			{
				m_sCatL = value;
				// An empty or null value is stored as a single space, so CatL is never empty.
				if (m_sCatL == null || m_sCatL == "")
					m_sCatL = " ";
			}
		}
	}
}
