/*
 * Gives typed access to the computer-file form of the 17-character material block, and moves it to
 * and from a record editor. Constructors let the base class parse the input and then copy Misc
 * into m_miscData. Each setter splices its slice into that copy and writes the whole string back
 * to Misc. Four positions carry data: Audience (4), Form (5), FileType (8) and
 * GovernmentPublication (10). CheckUnusedPositions covers all the others.
 */
using System;
using System.Xml;
using ConnexionUISchema;
using TemplateEditor;
using System.Windows.Forms;
namespace CatRecordLib
{
	public class Field008ComputerFiles : Field008Bib
	{
		/// <summary>
		/// The ranges 0–3, 4, 5, 6–7, 8, 9, 10 and 11–16 cover all 17 positions with no gaps or
		/// overlaps.
		/// </summary>
		private const int UNUSED1_OFFSET = 0;
		private const int UNUSED1_LENGTH = 4;

		private const int AUDIENCE_OFFSET = 4;
		private const int AUDIENCE_LENGTH = 1;

		private const int FORM_OFFSET = 5;
		private const int FORM_LENGTH = 1;

		private const int UNUSED2_OFFSET = 6;
		private const int UNUSED2_LENGTH = 2;

		private const int FILETYPE_OFFSET = 8;
		private const int FILETYPE_LENGTH = 1;

		private const int UNUSED3_OFFSET = 9;
		private const int UNUSED3_LENGTH = 1;

		private const int GOVERNMENTPUBLICATION_OFFSET = 10;
		private const int GOVERNMENTPUBLICATION_LENGTH = 1;

		private const int UNUSED4_OFFSET = 11;
		private const int UNUSED4_LENGTH = 6;

		private const int TOTAL_COMPUTERFILES_LENGTH = 17;

		public Field008ComputerFiles(string data) : base(data)
		{
			initMiscData();
		}

		public Field008ComputerFiles(XmlNode node) : base(node)
		{
			initMiscData();
		}

		public Field008ComputerFiles(controlFieldType field) : base(field)
		{
			initMiscData();
		}

		public Field008ComputerFiles(controlFieldType1 field) : base(field)
		{
			initMiscData();
		}

		public Field008ComputerFiles(controlFieldType2 field) : base(field)
		{
			initMiscData();
		}

		public Field008ComputerFiles(controlFieldType3 field) : base(field)
		{
			initMiscData();
		}

		internal override void initMiscData()
		{
			m_miscData = Misc;
		}
		
		/// <summary>
		/// The setter ignores any value that is not exactly one character long. Otherwise it keeps
		/// positions 0–3 and 5–16 around the new character.
		/// </summary>
		public string Audience
		{
			get
			{
				return m_miscData.Substring(4, 1);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, 4) + value +
						m_miscData.Substring(5);
					Misc = m_miscData;
				}
			}
		}

		public string Form
		{
			get
			{
				return m_miscData.Substring(5, 1);
			}
			set
			{
				if(value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, 5) + value +
						m_miscData.Substring(6);
					Misc = m_miscData;
				}	
			}
		}

		/// <summary>
		/// Position 8. The splice keeps 0–7 and everything from 9.
		/// </summary>
		public string FileType 
		{
			get
			{
				return m_miscData.Substring(8, 1);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, 8) + value +
						m_miscData.Substring(9);
					Misc = m_miscData;
				}
			}		
		}

		public string GovernmentPublication
		{
			get
			{
				return m_miscData.Substring(GOVERNMENTPUBLICATION_OFFSET,1);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0,GOVERNMENTPUBLICATION_OFFSET) +
						value + m_miscData.Substring(11);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// Sends each value to the slot that FillDataFromEditor reads it from. Keep the two slot
		/// lists paired when renumbering. Nothing happens when editor is null.
		/// </summary>
		public override bool SetEditorText(RecordEditor editor)
		{						
			bool res = false;
			if(editor != null)
			{
				editor.SetFixedField(7, DateEntered);
				editor.SetFixedField(22, DateType);
				editor.SetFixedField(23, Date1);
				editor.SetFixedField(24, Date2);
				editor.SetFixedField(19, Country);
				editor.SetFixedField(14, Language);
				editor.SetFixedField(18, ModifiedRecord);
				editor.SetFixedField(11, Source);
				editor.SetFixedField(12, Audience);
				editor.SetFixedField(21, FileType);
				editor.SetFixedField(16, Form);
				editor.SetFixedField(17, GovernmentPublication);
			}
			return res;
		}

		/// <summary>
		/// All twelve reads must be non-null before anything is assigned. Otherwise the field is
		/// left as it was and the method returns false.
		/// </summary>
		public override bool FillDataFromEditor(RecordEditor editor)
		{
			bool res = false;
			if(editor != null)
			{
				string dateEntered = editor.GetFixedField(7);
				string dateType = editor.GetFixedField(22);
				string date1 = editor.GetFixedField(23);
				string date2 = editor.GetFixedField(24);
				string country = editor.GetFixedField(19);
				string language = editor.GetFixedField(14);
				string modRecord = editor.GetFixedField(18);
				string source = editor.GetFixedField(11);					
				string audience = editor.GetFixedField(12);			
				string fileType = editor.GetFixedField(21);
				string form = editor.GetFixedField(16);
				string govPub = editor.GetFixedField(17);
				if (dateEntered != null && dateType != null && date1 != null && date2 != null &&
					country != null && language != null && modRecord != null &&
					source != null && audience != null && fileType != null &&
					form != null && govPub != null)
				{
					// Longer input keeps only its last six characters, so an eight-character value
					// loses its first two.
					if (dateEntered.Length > 6)
						dateEntered = dateEntered.Substring(dateEntered.Length - 6);
					DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
					DateType = FixedField.FillSpace(dateType, 1).ToLower();
					Date1 = FixedField.FillSpace(date1, 4).ToLower();
					Date2 = FixedField.FillSpace(date2, 4).ToLower();
					Country = FixedField.FillSpace(country, 3).ToLower();
					// Language is brought to width 3 but, unlike the other values, is not
					// lowercased.
					Language = FixedField.FillSpace(language, 3);
					ModifiedRecord = FixedField.FillSpace(modRecord, 1).ToLower();
					Source = FixedField.FillSpace(source, 1).ToLower();
					Audience = FixedField.FillSpace(audience, 1).ToLower();
					Form = FixedField.FillSpace(form, 1).ToLower();
					FileType = FixedField.FillSpace(fileType, 1).ToLower();
					GovernmentPublication = FixedField.FillSpace(govPub, 1).ToLower();
					res = true;
				}				
			}
			return res;
		}

		public override object Clone()
		{
			// The new instance starts from the raw field data; Copy then brings over the base
			// state and m_miscData.
			Field008ComputerFiles field = new Field008ComputerFiles(m_sFieldData);
			this.Copy(field);
			return field;
		}		

		/// <summary>
		/// fd must be a Field008ComputerFiles; any other Field type fails the cast after base.Copy
		/// has run. A null fd is ignored.
		/// </summary>
		public override void Copy(Field fd)
		{
			if(fd != null)
			{
				base.Copy(fd);
				((Field008ComputerFiles)fd).m_miscData = this.m_miscData;
			}
		}

		/// <summary>
		/// Passes each unused range as offset and length: 0–3, 6–7, 9 and 11–16, which are exactly
		/// the positions no property here writes.
		/// </summary>
		internal override void CheckUnusedPositions()
		{
			SetSpacesUnsedPositions(0, 4);
			SetSpacesUnsedPositions(6, 2);
			SetSpacesUnsedPositions(9, 1);
			SetSpacesUnsedPositions(11, 6);
		}
	}
}
