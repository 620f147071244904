using System;
using System.Text;
using System.IO;

using System.Xml;
using System.Xml.Serialization;

using System.Windows.Forms;

using DataLib;
using UtilityLib;

namespace CatRecordLib
{
	/// <summary> This class receives and processes variable fields, 
	/// fixed fields and leaders of a satellite local authority record.
	/// </summary>
	public class AuthSFLocalRecord : AuthSFRecord
	{
			// data members
		public string m_sLFHeading;
		/// <summary>
		/// Filled from field 001 when copying from another record; only Parse fills the other
		/// public fields.
		/// </summary>
		public string m_sLFControlNum;
		public string m_sMARCCode;
		public string m_sHeadingWordList;
		/// <summary>
		/// Cached XML of the reserve list: built on the first get, replaced on every set, and still
		/// holding schema nodes added by earlier gets.
		/// </summary>
		string m_sReserveXML;    // contains serialized XML for reservelist

		//  constructors
		public AuthSFLocalRecord(Form mainWnd) : base(mainWnd) 
		{
			m_databaseId = Db.Type.AuthSFLocal;
		}

		public AuthSFLocalRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type) 
		{
			m_databaseId = Db.Type.AuthSFLocal;
		}

		public AuthSFLocalRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : base(mainWnd, recManager, type) 
		{
			m_databaseId = Db.Type.AuthSFLocal;
		}

		/// <summary>
		/// Copies the whole source record and then makes sure this copy has a 001 field and a
		/// savefile number that fits a local file.
		/// </summary>
		public AuthSFLocalRecord(Form mainWnd, CatRecord rec) : base(mainWnd)		
		// use  for 004/070/075  Open to Other Inst.; From Other Inst.; From Master
		{                                                                                 
			m_databaseId = Db.Type.AuthSFLocal;
			rec.Copy(this);

			// An authority record must carry 001, so one is created and added when the copied
			// record has none.
			FixedField curField = (FixedField)GetFirstField("001");
			if (curField == null)
			{
				//==> there must be a field 001 on an authority record
				curField = CreateNewField001();
				// If the fixed-field list is null the new 001 is still used below but never stored
				// in the record.
				if (m_fixedFieldList != null) m_fixedFieldList.Add(curField);
			}

			// A source record without a positive number gets the "new" fill value in 001, so it
			// reads as a new record and not as a copy of an existing one.
			if (rec.GetVELTARIXNumber() <= 0)            // there must be a field 001 // got field 001 but no data
				curField.Data = MarcRecord.m_sNew;      // default value "|||||||||||||||"
			// Leading and trailing blanks are trimmed, so the control number can be compared as
			// plain text.
			if (curField.Data != null)
				m_sLFControlNum = curField.Data.Trim();

			// An online source keeps its savefile number out of the local copy; only a local
			// source passes its number on.
			if (!rec.IsOnline())
			{
				SavefileNumber = rec.SavefileNumber;
			}

			m_AddToAFStatus = rec.AddToAFStatus;
			m_ExportStatus = rec.ExportStatus;
			m_ReplaceStatus = rec.ReplaceStatus;
			m_SubmitStatus = rec.SubmitStatus;
			m_ValidateStatus = rec.ValidateStatus;

			m_editor = rec.editor;

			MyStatus = rec.MyStatus;
			InstSymbol = rec.InstSymbol;
			WorkflowStatus = rec.WorkflowStatus;
			ImportValue = rec.ImportValue;

			Locked = rec.Locked;
			MasterLockExpirationDate = rec.MasterLockExpirationDate;
			LongTermLock = rec.LongTermLock;

			SubmittedInsts = rec.SubmittedInsts;
			NUCSymbol = rec.NUCSymbol;
		}

		/// <summary>
		/// One serializer for all instances, because building an XmlSerializer for a type is
		/// costly.
		/// </summary>
		static XmlSerializer m_serializer = 
			new System.Xml.Serialization.XmlSerializer(typeof(AuthReserve));

		/// <summary>
		/// simple container class for serializing XML for the _reservelist_
		/// </summary>
		public class AuthReserve
		{
			/// <summary>
			/// At most one of admin3 and admin4 is read back into the reserve list by the setter;
			/// admin3 wins when both are present.
			/// </summary>
			public ConnexionUISchema.AdminType3 admin3;
			public ConnexionUISchema.AdminType4 admin4;
			public ConnexionUISchema.variableFieldType4[] v1400;
		}

		/// <summary> returns true if this record was saved as a drafted record or
		/// download from clipboard to a bibwork file.
		/// </summary>
		/// <returns> true or false
		/// </returns>
		public override bool IsSavedLocally()
		{
			bool bResult = false;
			// A local file slot starts at 1, so zero or a negative number means the record has
			// never been saved locally.
			if (SavefileNumber > 0)
				bResult = true;
			return( bResult );
		}

		/// methods

		/// <summary> This method creates a CatRecord object by copying itself 
		/// to an object of type CatRecord.
		/// </summary>
		/// <returns> Object 
		/// </returns>
		public override Object CloneObj()
		{
			AuthSFLocalRecord dest = new AuthSFLocalRecord(m_mainWnd, m_RecordManager, m_MediaType);

			Copy(dest);
	
			return dest;
		}

		/// <summary> This method returns the 1xx field(s) of an authority record separated by blanks.
		/// The information will be displayed on the title bar of the authority record window.
		/// </summary>
		/// <returns> String 
		/// </returns>
		public override string GetRecordTitle()
		{
			string title = "";

			if (m_varFieldList != null)
			{
				// output headings
				foreach (VarField vf in m_varFieldList)
				{
					// Only 1xx heading fields form the title; a null or empty tag is skipped, not
					// treated as an error.
					if (vf != null && vf.Tag != null && vf.Tag.Length > 0 && 
						vf.Tag[0] == '1')
					{
						for (int i = 0; i < vf.SubfieldCount; i++)
						{
							Subfield sf = vf.GetSubfieldByIndex(i);
							if (sf != null && sf.Data != null)
							{
								title = title + sf.Data + " ";
							}
						}
					}
				}
			}
			// With an empty char array TrimEnd removes all trailing white space, so the last
			// separating blank is dropped.
			title = title.TrimEnd(new char[]{});
			return title;
		}

		/// <summary> This method creates a title that will be displayed on the title bar
		/// of the authority record window.
		/// </summary>

		protected override void SetRecordTitle()
		{
			if (m_editor != null)
			{
				string title = "";
				// headings

				if(m_varFieldList != null)
				{
					// heading
					foreach(VarField curField in m_varFieldList)
					{
						if(curField != null && curField.Tag != null && 
							curField.Tag.Length > 0 && curField.Tag[0]=='1')
						{
							for(int i=0; i < curField.SubfieldCount; i++)
							{
								Subfield sf = curField.GetSubfieldByIndex(i);
								if(sf != null && sf.Data != null)
								{
									title += sf.Data + " ";
								}
							}
						}
					}
				}

				title  = title.TrimEnd(new char[]{});
				m_sCatTitle = title;		
				// Only the file name after the last backslash is shown; with no backslash the
				// whole path is used.
				string sFileName = m_sLocalFilePath;
				try
				{
					int slash = m_sLocalFilePath.LastIndexOf('\\');
					if(slash != -1)
					{
						sFileName = m_sLocalFilePath.Substring(slash + 1);
					}
				}
				catch {}
				
				string borderText =  GetWindowBorderText();
				if(borderText == null) borderText = "";
				
				// Diacritics are stripped from the heading text in the window caption only;
				// m_sCatTitle keeps them.
				SetTitle(borderText + " (" + sFileName + "): " +
					CatRecordUtil.StripDiacritics(title));
			}
		}

		/// <summary> This method parses the heading and control number of the record.
		///	It also counts the number of name deleted lines in the heading.
		/// </summary>
		public void Parse()
		{
			// The heading must be parsed before the MARC code, and the heading word list depends
			// on the field lists already being filled.
			ParseHeading();
			ParseMARCCode();
		}

		/// <summary> This method parses the heading and control number of the record.
		/// </summary>
		private void ParseHeading()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// **----- important 
			// the authority management does not have the tag 1XX 
			// defined in the file that contains the headings.
			// They are the main levels heading, so we need to check them

			// get levels heading fields
			sb.Append(GetAllFieldData("100"));
			sb.Append(GetAllFieldData("110"));
			sb.Append(GetAllFieldData("111"));
			sb.Append(GetAllFieldData("130"));
			sb.Append(GetAllFieldData("150"));
			sb.Append(GetAllFieldData("151"));
			sb.Append(GetAllFieldData("155"));
			sb.Append(GetAllFieldData("180"));
			sb.Append(GetAllFieldData("181"));
			sb.Append(GetAllFieldData("182"));
			sb.Append(GetAllFieldData("185"));

			// Taken before the 4xx and 5xx data is appended, so the heading holds only the main
			// 1xx levels.
			m_sLFHeading = sb.ToString().Trim();

			// get the 4xx and 5xx fields
			sb.Append(GetAllFieldData("400"));
			sb.Append(GetAllFieldData("410"));
			sb.Append(GetAllFieldData("411"));
			sb.Append(GetAllFieldData("430"));
			sb.Append(GetAllFieldData("450"));
			sb.Append(GetAllFieldData("451"));
			sb.Append(GetAllFieldData("455"));
			sb.Append(GetAllFieldData("480"));
			sb.Append(GetAllFieldData("481"));
			sb.Append(GetAllFieldData("482"));
			sb.Append(GetAllFieldData("485"));
			sb.Append(GetAllFieldData("500"));
			sb.Append(GetAllFieldData("510"));
			sb.Append(GetAllFieldData("511"));
			sb.Append(GetAllFieldData("530"));
			sb.Append(GetAllFieldData("550"));
			sb.Append(GetAllFieldData("551"));
			sb.Append(GetAllFieldData("555"));
			sb.Append(GetAllFieldData("580"));
			sb.Append(GetAllFieldData("581"));
			sb.Append(GetAllFieldData("582"));
			sb.Append(GetAllFieldData("585"));

                        // The word list holds the 1xx text followed by every see and see-also
                        // field, all in one string.
                        m_sHeadingWordList = sb.ToString().Trim();
		}

		private void ParseMARCCode()
		{
			VarField v = (VarField)GetFirstField("040");
			if(v != null)
			{
				// Stays as it was when the record has no 040 field or 040 has no subfield a.
				m_sMARCCode = GetSubfieldData(v, "a");
				if(m_sMARCCode != null) m_sMARCCode = m_sMARCCode.Trim();
			}
		}

		public override bool IsOnline()
		{
			return m_databaseId == Db.Type.OnlineAuthSavefile;
		}

		// set up the header on the editor window

		public override void SetHeader()
		{
			base.SetHeader();

			if (m_editor != null )
			{
				// Local savefile records do not expire, so the days count that the base class
				// turns on is hidden.
				m_editor.ShowExpiresDays = false;
			}
		}

		public override string ReserveXML
		{
			get
			{
				// The XML is built only once from the reserve list; later gets reuse the cached
				// string until the setter replaces it.
				if (m_sReserveXML == null && m_reserveList != null)
				{
					AuthReserve ar = new AuthReserve();
					
					// First count the 1400 fields so the array can be sized exactly before it is
					// filled.
					int nv1400Count = 0;
					foreach (Object obj in m_reserveList)
					{
						if (obj != null && 
							obj.GetType() == typeof(ConnexionUISchema.variableFieldType4))
						{
							nv1400Count++;
						}
					}

					ar.v1400 =
						new ConnexionUISchema.variableFieldType4[nv1400Count];

					int iIndex = 0;
					for (int i = 0; i < m_reserveList.Count; i++)
					{
						Object obj = m_reserveList[i];
						if (obj != null)
						{
							Type type = obj.GetType();
							if (type == typeof(ConnexionUISchema.variableFieldType4))
							{   // three-op-ler schema allows just 1,
								// but we might still have serialized more than 1
								ar.v1400[iIndex++] = (ConnexionUISchema.variableFieldType4)obj;
							}
							else if (type == typeof(ConnexionUISchema.AdminType3))
							{
								// When more than one admin node is present, the last one in the
								// list is kept.
								ar.admin3 = (ConnexionUISchema.AdminType3)m_reserveList[i];
							}
							else if (type == typeof(ConnexionUISchema.AdminType4))
							{
								ConnexionUISchema.AdminType4 admin4 = 
									(ConnexionUISchema.AdminType4)m_reserveList[i];

								// get rid of extra stuff we would not have been able 
								// to use at upload time	
								// SaveFile is kept, it is needed for the file number
								if (admin4.CORCInfo != null)
								{
									// Status data is cleared on the list's own admin object, so
									// this also changes the record's reserve list.
									admin4.CORCInfo.StatusData = null;
								}

								ar.admin4 = admin4;
							}
						}
					}

					// The stream's UTF-8 bytes are decoded as UTF-8.
					MemoryStream ms = new MemoryStream();
					if( (m_serializer != null) && (ms != null))
					{
						m_serializer.Serialize(ms, ar);

						long nLen = ms.Length;
						// GetBuffer may be longer than the stream, so only the first ms.Length
						// bytes are decoded.
						m_sReserveXML = Encoding.UTF8.GetString(ms.GetBuffer(), 0, (int)nLen);
						ms.Close();
					}
				}

				// we have to take care of any XML from schema for the fields we explicitly test
				String sReserveXML = m_sReserveXML;
				// Added to what is returned, not to the cache, so each get adds them once.
				Utility.AppendSchemaNodesToString(m_NewSchemaNodes, ref sReserveXML);

				return sReserveXML;
			}
			set
			{
				// we have to take care of any XML from schema for the fields we explicitly test
				String sReserveXML = value;
				// Schema nodes are split off the incoming string before the rest is deserialized
				// as AuthReserve.
				Utility.ParseSchemaNodesFromString(ref sReserveXML, ref m_NewSchemaNodes);
				m_sReserveXML = sReserveXML;

				if (m_sReserveXML != null && m_sReserveXML != "")
				{
					AuthReserve ar = null;
					System.IO.Stream stm = 
						new System.IO.MemoryStream(Encoding.UTF8.GetBytes(m_sReserveXML));
					// A new MemoryStream can always seek; the seek to the start is done only as a
					// precaution.
					if (stm != null && stm.CanSeek && m_serializer != null)
					{
						// reset the stream to origin
						stm.Seek(0, System.IO.SeekOrigin.Begin);
						ar = (AuthReserve)m_serializer.Deserialize(stm);
					}

					if (ar != null)
					{
						if (ar.admin3 != null)
						{
							// Items are appended, not replaced, so calling the setter twice
							// doubles the reserve entries; the list must already exist.
							m_reserveList.Add(ar.admin3);
						}
						else if (ar.admin4 != null)
						{
							m_reserveList.Add(ar.admin4);
						}

						if (ar.v1400 != null)
						{
							foreach (ConnexionUISchema.variableFieldType4 v1400 in ar.v1400)
							{
								m_reserveList.Add(v1400);
							}
						}
					}
				}
			}
		}
	}
}
