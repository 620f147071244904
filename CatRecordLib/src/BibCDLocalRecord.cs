using System;

using System.Xml.Serialization;

using System.Windows.Forms;

using UtilityLib;
using DataLib;

namespace CatRecordLib
{
	/// <summary> This class receives and processes variable fields, 
	/// fixed fields  and  leaders of a satellite local core record.
	/// </summary>
 	public class BibCDLocalRecord : BibCDRecord
	{
		//  constructors
		public BibCDLocalRecord(Form mainWnd) : base(mainWnd) 
		{
			m_databaseId = Db.Type.BibCDLocal;
		}

		public BibCDLocalRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type) 
		{
			m_databaseId = Db.Type.BibCDLocal;
		}

		public BibCDLocalRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : 
			base(mainWnd, recManager, type) 
		{
			m_databaseId = Db.Type.BibCDLocal;
		}

		public BibCDLocalRecord(Form mainWnd, CatRecord rec) : base(mainWnd)
		{
			m_databaseId = Db.Type.BibCDLocal;
			// Taken before Copy, because Copy may overwrite this record's view of the source's
			// number.
			int curSN = rec.SavefileNumber;
			rec.Copy(this);
			// the savefile number of the new record has to be cleared for two reasons
			//
			// 1) open to other institutions : you need to clear the savefilenumber of the	
			// source record to avoid two different records (having the same savefilenumber)
			// to be saved on the online savefile
			//
			// 2) Open from other institutions : you need to clear the savefilenumber so the
			//	download is made in clipboard and not going wrong in online savefile

            //set the saveFilenumber to 0 because we need to download in
            //clipboard since this case is :Open from other institutions
			if (rec.IsOnline() && curSN <= 0)
			{
				this.SavefileNumber = 0;
			}
			else
			{
				this.SavefileNumber = rec.SavefileNumber;
			}

			m_editor = rec.editor;

			this.MyStatus = rec.MyStatus;
			this.CDName = rec.CDName;
		}

		/// method
		
		/// <summary> This method creates a CatRecord object by copying itself 
		/// to an object of type CatRecord.
		/// </summary>
		/// <returns> Object 
		/// </returns>
		public override Object CloneObj()
		{
			BibCDRecord dest = new BibCDLocalRecord(m_mainWnd, m_RecordManager, m_MediaType);

			Copy(dest);
	
			return dest;
		}

		public override bool IsOnline()
		{
			return false;
		}

		public override bool IsSavedLocally()
		{
			bool bResult = false;
			if (SavefileNumber > 0)
				bResult = true;
			return( bResult );
		}
	}
}
