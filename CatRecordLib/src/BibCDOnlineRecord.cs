/*
 * Online bibliographic records are rebuilt here from a CDFRecType2 schema record. CreateFieldList
 * pulls status and database name from the Admin node, then turns the leader, control items and
 * variable items into field objects through the three Create methods. It keeps Admin and the
 * v1100, v2001 and v4000 items unparsed in m_reserveList, with their names in m_reserveNameList at
 * the same positions. A replaced date in Admin becomes an extra 005 field.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using UtilityLib;

using System.Windows.Forms;
using DataLib;
using ConnexionUISchema;

namespace CatRecordLib
{
	/// <summary> This class receives and processes variable fields, 
	/// fixed fields  and  leaders of satellite local core record.
	/// </summary>
	public class BibCDOnlineRecord : BibCDRecord
	{
		// constructors
		public BibCDOnlineRecord(Form mainWnd) : base(mainWnd) 
		{
			m_databaseId = Db.Type.BibCDOnline;
		}

		public BibCDOnlineRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type) 
		{
			m_databaseId = Db.Type.BibCDOnline;
		}

		public BibCDOnlineRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : 
			base(mainWnd, recManager, type) 
		{
			m_databaseId = Db.Type.BibCDOnline;
		}

		/// methods 

		/// <summary> This method creates a CatRecord object by copying itself to
		/// an object of type CatRecord.
		/// </summary>
		/// <returns> Object 
		/// </returns>
		public override Object CloneObj()
		{
			CatRecord rec = new BibCDOnlineRecord(m_mainWnd, m_RecordManager, m_MediaType);

			Copy(rec);
	
			return rec;
		}

		/// <summary> This method creates a list of field objects and storing them in 
		/// a list (fieldList) to be used by the application.
		/// </summary>
		public override void CreateFieldList(CDFRecType2 cdfrec)
		{
			// With a null record nothing is reset, so earlier field lists stay as they were.
			if (cdfrec != null)
			{
				if (cdfrec.Admin != null && cdfrec.Admin.CORCInfo != null && 
					cdfrec.Admin.CORCInfo.StatusData != null && 
					cdfrec.Admin.CORCInfo.StatusData.LocalData != null)
				{
					// When CompMyStatus is absent, m_sMyStatus keeps whatever value it already
					// had.
					if (cdfrec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus != null)
					{
						m_sMyStatus = cdfrec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus;
					}
				}
				
				if (cdfrec.Admin != null && cdfrec.Admin.ConstantData != null && cdfrec.Admin.ConstantData.Key != null)
				{
					string sKey = cdfrec.Admin.ConstantData.Key;
					// The key is split at its first colon: "ABC:mydb" gives CDName "mydb", and a
					// key with no colon leaves CDName unchanged.
					int iPos = sKey.IndexOf(':');
					if (iPos > -1)
					{
						CDName = sKey.Substring(iPos + 1);
					}
				}

				FixedField curField = null;
				// All four lists are replaced on each call, so fields from an earlier load are
				// dropped.
				m_fixedFieldList = new ArrayList();	
				m_varFieldList = new ArrayList();
			
				m_reserveList = new ArrayList();
				m_reserveNameList = new ArrayList();

				// get Newschema Admin node
				if (cdfrec.Admin != null)
				{
					m_reserveList.Add(cdfrec.Admin);
					// Each add to m_reserveList is paired with a name add, which keeps both lists
					// index-aligned.
					m_reserveNameList.Add("Admin");
				}

				if (cdfrec.a != null)
				{
					curField = CreateNewLeaderField(cdfrec.a);
					if (curField != null) m_fixedFieldList.Add(curField);
				}
		
				if (cdfrec.Admin != null && cdfrec.Admin.ConstantData != null && cdfrec.Admin.ConstantData.Key != null )
				{
					string strKey = cdfrec.Admin.ConstantData.Key;
					int pos = strKey.IndexOf(':');
					if(pos > -1)
					{
						string strDBname = strKey.Substring(pos+1);
						if(strDBname != null)
						{
							strDBname = strDBname.Trim();
							// The key is parsed again here, this time trimmed, so CDName ends as
							// the trimmed value: "ABC: mydb " gives "mydb".
							this.CDName = strDBname;
						}
					}
				}

				// ItemsElementName is read at the same index as Items, so both arrays must be
				// present.
				if(cdfrec.Items != null && cdfrec.ItemsElementName != null)
				{
					for(int i=0; i < cdfrec.Items.Length; i++)
					{
						if (cdfrec.Items[i] != null)
						{
							// The enum name, such as "c008", is passed as the tag;
							// CreateNewFixedField strips its first character.
							string sTag = cdfrec.ItemsElementName[i].ToString();
							curField = CreateNewFixedField(cdfrec.Items[i], sTag);
							if(curField != null)
							{
								m_fixedFieldList.Add(curField); 
							}
						}
					}
				}
							
				VarField pf;
				if(cdfrec.Items1 != null && cdfrec.Items1ElementName != null)
				{
					pf = null;
					for(int i=0; i < cdfrec.Items1.Length; i++)
					{
						if (cdfrec.Items1[i] != null)
						{
							string sTag = cdfrec.Items1ElementName[i].ToString();
							// These three elements are not made into VarFields, so they never show
							// in m_varFieldList.
							if (sTag == "v1100" || sTag == "v2001" || sTag == "v4000")
							{
								// cache these children representations for
								// reserialization in case of save (may have been modified
								// by the CAT script)
								m_reserveList.Add(cdfrec.Items1[i]);
								m_reserveNameList.Add(sTag);
							}
							else
							{
								pf = CreateNewVarField(cdfrec.Items1[i], sTag);
								if(pf != null)
								{
									m_varFieldList.Add(pf);
								}
							}
						}
					}
				}

				// need to update replace date for cancel command
				if (cdfrec.Admin != null && cdfrec.Admin.ReplacedDate != null)
				{
					Field005 f5 = new Field005(cdfrec.Admin.ReplacedDate);
					// It is appended after every field taken from Items, so it comes last in the
					// fixed field list.
					m_fixedFieldList.Add(f5);
				}
			}
		}

		public override bool IsOnline()
		{
			// True regardless of m_databaseId.
			return true;
		}
	
		// this method is used to create a leader field.
		public LeaderField CreateNewLeaderField(leaderFieldType2 field)
		{
			return new BibLeaderField(field);
		}

		// this method is used to create a new fixed field.
		public FixedField CreateNewFixedField(controlFieldType2 field, string sFieldTag)
		{
			FixedField ff = null;
			if (field != null && sFieldTag != null &&
				sFieldTag.Length > 0)
			{
				// Dropping the first character turns "c008" into "008"; any tag not matched below
				// yields null, which the caller skips.
				string sTag = sFieldTag.Substring(1);
				switch (sTag) 
				{
					case "001":
						ff = new Field001Bib(field);
						break;
					case "003":
						ff = new Field003(field);
						break;
					case "005":
						ff = new Field005(field);
						break;
					case "006":
						ff = new Field006(field);
						break;
					case "008":
						// The BOOKS fallback is stored in m_MediaType, so later 008 fields and
						// other users of the media type see it too.
						if ((int)m_MediaType == -1)		// Fix '-1' case
						{
							m_MediaType = Utility.RecordMediaType.BOOKS;
						}
						// The media type picks the 008 layout; any type not listed is read with
						// the books layout.
						switch (m_MediaType)
						{
							case Utility.RecordMediaType.COMPUTER_FILES:
								ff = new Field008ComputerFiles(field);
								break;
							case Utility.RecordMediaType.MAP:
								ff = new Field008Maps(field);
								break;
							case Utility.RecordMediaType.MIXED_MATERIALS:
								ff = new Field008MixedMaterials(field);
								break;
							case Utility.RecordMediaType.SOUND_RECORDING:
								ff = new Field008SoundRecordings(field);
								break;
							case Utility.RecordMediaType.SCORE:
								ff = new Field008Scores(field);
								break;
							case Utility.RecordMediaType.SERIAL:
								ff = new Field008Serials(field);
								break;
							case Utility.RecordMediaType.VISUAL_MATERIAL:
								ff = new Field008VisualMaterials(field);
								break;
							case Utility.RecordMediaType.BOOKS:
							default:
								ff = new Field008Bks(field);
								break;
						}
						break;
					case "009":		
						ff = new Field009(field);
						break;
					default:
						break;
				}
			}
			return ff;
		}

		// this method is used to create a new variable field.
		public VarField CreateNewVarField(variableFieldType2 field, string sFieldTag)
		{
			VarField vf = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// handle V30P tag
				if (sFieldTag.Length == 5 && sFieldTag.StartsWith("v3"))
				{
					// For a five-character name starting "v3", the last three characters form the
					// tag with each '0' replaced by the fill character, so "v3120" becomes "12"
					// plus the fill character; four-character names such as "v300" take the
					// ordinary path below.
					string sTag = sFieldTag.Substring(2).Replace('0', CatRecordUtil.FILL_CHARACTER);
					vf = new VarField(field, sTag);				
				}
				else
				{
					string sTag = sFieldTag.Substring(1);
					switch (sTag) 
					{
						case "007":
							vf = new Field007(field);
							break;
						case "010":
							vf = new Field010Bib(field);
							break;
						default:
							// Any other tag gets a plain VarField carrying the tag with its
							// leading character removed.
							vf = new VarField(field, sTag);
							break;
					}
				}
			}
			return vf;
		}
	}
}
