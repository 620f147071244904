/*
 * Gives typed access to the 17-character material block of a book record's fixed field, and moves
 * that block to and from a record editor. Each constructor lets the base class parse its input and
 * then copies the base Misc string into m_miscData. Each property reads a slice of that copy. Each
 * setter splices a new slice in and writes the whole string back to Misc, so the two stay equal.
 * SetEditorText pushes the base date, country, language and source values and the book values into
 * numbered editor slots, and FillDataFromEditor reads the same slots back.
 */
using System;
using System.Xml;
using ConnexionUISchema;
using TemplateEditor;
using System.Windows.Forms;
namespace CatRecordLib
{
	public class Field008Bks : Field008Bib
	{
		/// <summary>
		/// Offsets count from the start of the material block, not from the start of the whole
		/// field. The ranges run back to back from 0 to 16, which is why TOTAL_BOOKS_LENGTH is 17.
		/// Several properties use matching literals instead of these constants, so moving an offset
		/// means changing both.
		/// </summary>
		private const int ILLUSTRATION_OFFSET = 0;
		private const int ILLUSTRATION_LENGTH = 4;

		private const int AUDIENCE_OFFSET = 4;
		private const int AUDIENCE_LENGTH = 1;

		private const int FORM_OFFSET = 5;
		private const int FORM_LENGTH = 1;

		private const int CONTENT_OFFSET = 6;
		private const int CONTENT_LENGTH = 4;

		private const int GOVERNMENT_PUBLICATION_OFFSET = 10;
		private const int GOVERNMENT_PUBLICATION_LENGTH = 1;

		private const int CONFERENCE_PUBLICATION_OFFSET = 11;
		private const int CONFERENCE_PUBLICATION_LENGTH = 1;

		private const int FESTSCHRIFT_OFFSET = 12;
		private const int FESTSCHRIFT_LENGTH = 1;

		private const int INDEX_OFFSET = 13;
		private const int INDEX_LENGTH = 1;

		private const int UNUSED_OFFSET = 14;
		private const int UNUSED_LENGTH = 1;

		private const int FICTION_OFFSET = 15;
		private const int FICTION_LENGTH = 1;

		private const int BIOGRAPHY_OFFSET = 16;
		private const int BIOGRAPHY_LENGTH = 1;

		private const int TOTAL_BOOKS_LENGTH = 17;

		/// <summary>
		/// initMiscData has to run after the base constructor has parsed the data, because it
		/// copies Misc; every constructor below follows the same order.
		/// </summary>
		public Field008Bks(string data) : base(data)
		{
			initMiscData();
		}

		public Field008Bks(XmlNode node) : base(node)
		{
			initMiscData();
		}

		public Field008Bks(controlFieldType field) : base(field)
		{
			initMiscData();
		}

		public Field008Bks(controlFieldType1 field) : base(field)
		{
			initMiscData();
		}

		public Field008Bks(controlFieldType2 field) : base(field)
		{
			initMiscData();
		}

		public Field008Bks(controlFieldType3 field) : base(field)
		{
			initMiscData();
		}

		internal override void initMiscData()
		{
			m_miscData = Misc;
		}

		/// <summary>
		/// Covers positions 0–3. The setter ignores any value that is not exactly four characters
		/// long. Substring(0, 0) is an empty prefix, so the value replaces the first four
		/// characters and positions 4–16 follow unchanged.
		/// </summary>
		public string Illustration
		{
			get
			{
				return m_miscData.Substring(0, 4);
			}
			set
			{
				if (value.Length == 4)
				{
					m_miscData = m_miscData.Substring(0, 0) + value +
						m_miscData.Substring(4);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// The one-character setters below all splice the same way: the prefix up to the offset,
		/// the new character, then everything from offset + 1. Audience sits at position 4, so the
		/// splice keeps 0–3 and 5–16.
		/// </summary>
		public string Audience
		{
			get
			{
				return m_miscData.Substring(AUDIENCE_OFFSET, 1);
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
		/// Four characters at positions 6–9. The kept tail starts at GOVERNMENT_PUBLICATION_OFFSET,
		/// which is 10 = 6 + 4.
		/// </summary>
		public string Content
		{
			get
			{
				return m_miscData.Substring(CONTENT_OFFSET, 4);
			}
			set
			{
				if (value.Length == 4)
				{
					m_miscData = m_miscData.Substring(0, 6) + value +
						m_miscData.Substring(GOVERNMENT_PUBLICATION_OFFSET);
					Misc = m_miscData;
				}
			}
		}

		public string GovernmentPublication
		{
			get
			{
				return m_miscData.Substring(GOVERNMENT_PUBLICATION_OFFSET,1);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0,GOVERNMENT_PUBLICATION_OFFSET) +
						value + m_miscData.Substring(11);
					Misc = m_miscData;
				}
			}
		}

		public string ConferencePublication
		{
			get
			{
				return m_miscData.Substring(CONFERENCE_PUBLICATION_OFFSET, 1);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, 11) + value +
						m_miscData.Substring(FESTSCHRIFT_OFFSET);
					Misc = m_miscData;
				}	
			}
		}

		public string Festschrift
		{
			get
			{
				return m_miscData.Substring(FESTSCHRIFT_OFFSET, 1);
            }
			set
			{
				if(value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, FESTSCHRIFT_OFFSET) + value +
						m_miscData.Substring(INDEX_OFFSET);
					Misc = m_miscData;
				}	
			}
		}

		/// <summary>
		/// Position 13. The tail starts at UNUSED_OFFSET (14), so position 14 passes through
		/// unchanged and only CheckUnusedPositions sets it.
		/// </summary>
		public string Index
		{
			get
			{
				return m_miscData.Substring(INDEX_OFFSET,1);
			}
			set
			{
				if(value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0,INDEX_OFFSET) + value +
						m_miscData.Substring(UNUSED_OFFSET);
					Misc = m_miscData;
				}	
			}
		}

		/// <summary>
		/// Position 15; position 14 between Index and Fiction is the unused one.
		/// </summary>
		public string Fiction
		{
			get
			{
				return m_miscData.Substring(FICTION_OFFSET,1);
			}
			set
			{
				if(value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, FICTION_OFFSET) + value +
						m_miscData.Substring(BIOGRAPHY_OFFSET);
					Misc = m_miscData;
				}	
			}
		}

		/// <summary>
		/// Position 16 is the last one. Substring(17) on a 17-character string returns empty, so
		/// nothing follows the new value.
		/// </summary>
		public string Biography
		{
			get
			{
				return m_miscData.Substring(BIOGRAPHY_OFFSET,1);
			}
			set
			{
				if(value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, BIOGRAPHY_OFFSET) + value +
						m_miscData.Substring(17);
					Misc = m_miscData;
				}	
			}
		}

		/// <summary>
		/// Writes each value into the slot that FillDataFromEditor reads it back from. The slot
		/// numbers belong to this material type, and a change to one must be made in both methods.
		/// Nothing happens when editor is null.
		/// </summary>
		public override bool SetEditorText(RecordEditor editor)
		{						
			bool res = false;
			if(editor != null)
			{
				editor.SetFixedField(7, DateEntered);
				editor.SetFixedField(34, DateType);
				editor.SetFixedField(35, Date1);
				editor.SetFixedField(36, Date2);
				editor.SetFixedField(20, Country);
				editor.SetFixedField(14, Language);
				editor.SetFixedField(19, ModifiedRecord);
				editor.SetFixedField(11, Source);
				editor.SetFixedField(29, Illustration);
				// ILLUSTRATION_OFFSET is 0, so these slots are 12 and 16.
				editor.SetFixedField(12+ ILLUSTRATION_OFFSET, Audience);
				editor.SetFixedField(16+ ILLUSTRATION_OFFSET, Form);
				editor.SetFixedField(21, Content);
				editor.SetFixedField(25, GovernmentPublication);
				editor.SetFixedField(17, ConferencePublication);
				editor.SetFixedField(33, Festschrift);
				editor.SetFixedField(27, Index);
				editor.SetFixedField(26, Fiction);
				editor.SetFixedField(18, Biography);		
			}
			return res;
		}

		/// <summary>
		/// Reads all eighteen slots first and assigns nothing unless every read is non-null. If any
		/// read is null, the field stays untouched and the method returns false; only a full update
		/// returns true.
		/// </summary>
		public override bool FillDataFromEditor(RecordEditor editor)
		{
			bool res = false;
			if(editor != null)
			{
				string dateEntered = editor.GetFixedField(7);
				string dateType = editor.GetFixedField(34);
				string date1 = editor.GetFixedField(35);
				string date2 = editor.GetFixedField(36);
				// FORM_OFFSET + 15 is 20, the slot SetEditorText uses for Country. Likewise,
				// FESTSCHRIFT_OFFSET + 17 below is 29 (Illustration) and FORM_OFFSET + 16 is 21
				// (Content).
				string country = editor.GetFixedField(FORM_OFFSET + 15);
				string language = editor.GetFixedField(14);
				string modRecord = editor.GetFixedField(19);
				string source = editor.GetFixedField(11);					
				string illustration = editor.GetFixedField(FESTSCHRIFT_OFFSET + 17);
				string audience = editor.GetFixedField(12);			
				// The local named biography comes from slot 16, where SetEditorText writes Form,
				// and it feeds Form below. Biography itself is read from slot 18 into biog.
				string biography = editor.GetFixedField(16);
				string content = editor.GetFixedField(FORM_OFFSET + 16);
				string govPub = editor.GetFixedField(25);
				string confPub = editor.GetFixedField(17);
				string festschrift = editor.GetFixedField(33);
				string index = editor.GetFixedField(27);
				string fiction = editor.GetFixedField(26);
				string biog = editor.GetFixedField(18);
				if (dateEntered != null && dateType != null && date1 != null && date2 != null &&
					country != null && language != null && modRecord != null &&
					source != null && illustration != null && audience != null &&					
					biography != null && content != null && content != null &&
					govPub != null && confPub != null && festschrift != null &&
					index != null && fiction != null && biog != null)
				{
					// Keeps only the last six characters, so "12345678" becomes "345678".
					if (dateEntered.Length > 6)
						dateEntered = dateEntered.Substring(dateEntered.Length - 6);
					// Each value goes through FixedField.FillSpace with the width of its target
					// and is then lowercased. The book setters here ignore values of any other
					// length, so each width must match its setter. Language is the one value that
					// is not lowercased.
					DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
					DateType = FixedField.FillSpace(dateType, 1).ToLower();
					Date1 = FixedField.FillSpace(date1, 4).ToLower();
					Date2 = FixedField.FillSpace(date2, 4).ToLower();
					Country = FixedField.FillSpace(country, 3).ToLower();
					Language = FixedField.FillSpace(language, 3);
					ModifiedRecord = FixedField.FillSpace(modRecord, 1).ToLower();
					Source = FixedField.FillSpace(source, 1).ToLower();
					// The two four-character codes go through RemoveSpaces before FillSpace; the
					// one-character codes skip this step.
					illustration = CatRecordUtil.RemoveSpaces(illustration, 4);
					content = CatRecordUtil.RemoveSpaces(content, 4);
					Illustration = FixedField.FillSpace(illustration, 4).ToLower();
					Audience = FixedField.FillSpace(audience, 1).ToLower();
					Form = FixedField.FillSpace(biography, 1).ToLower();
					Content = FixedField.FillSpace(content, 4).ToLower();
					GovernmentPublication = FixedField.FillSpace(govPub, 1).ToLower();
					ConferencePublication = FixedField.FillSpace(confPub, 1).ToLower();
					Festschrift = FixedField.FillSpace(festschrift, 1).ToLower();
					Index = FixedField.FillSpace(index, 1).ToLower();
					Fiction = FixedField.FillSpace(fiction, 1).ToLower();
					Biography = FixedField.FillSpace(biog, 1).ToLower();
					res = true;
				}				
			}
			return res;
		}

		/// <summary>
		/// Builds a new instance from the raw field data, then Copy overwrites its state, including
		/// m_miscData, with the state of this instance.
		/// </summary>
		public override object Clone()
		{
			Field008Bks field = new Field008Bks(this.m_sFieldData);
			this.Copy(field);
			return field;
		}		

		/// <summary>
		/// fd must be a Field008Bks. Any other Field type goes through base.Copy and then fails the
		/// cast with InvalidCastException. A null fd is ignored.
		/// </summary>
		public override void Copy(Field fd)
		{
			if(fd != null)
			{
				base.Copy(fd);
				((Field008Bks)fd).m_miscData = this.m_miscData;
			}
		}

		/// <summary>
		/// Position 14 is the only unused position in this layout.
		/// </summary>
		internal override void CheckUnusedPositions()
		{
			SetSpacesUnsedPositions(UNUSED_OFFSET, 1);
		}
	}
}
