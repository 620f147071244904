/*
 * Gives typed access to the map form of the 17-character material block, and moves it to and from
 * a record editor. Constructors let the base class parse the input and then copy Misc into
 * m_miscData. Each property slices that copy using its OFFSET and LENGTH constants. Each setter
 * accepts only a value of exactly that length, splices it in, and writes the string back to Misc.
 * FillDataFromEditor normalizes editor text to those widths before assigning, so the setters take
 * the values.
 */
using System;
using System.Xml;
using ConnexionUISchema;
using TemplateEditor;
using System.Windows.Forms;
namespace CatRecordLib
{
	public class Field008Maps : Field008Bib
	{		
		/// <summary>
		/// Layout: Relief 0–3, Projection 4–5, unused 6, CartographicType 7, unused 8–9,
		/// GovernmentPublication 10, Form 11, unused 12, Index 13, unused 14, SpecialFormat 15–16,
		/// for 17 in total.
		/// </summary>
		private const int RELIEF_OFFSET = 0;
		private const int RELIEF_LENGTH = 4;

		private const int PROJECTION_OFFSET = 4;
		private const int PROJECTION_LENGTH = 2;

		private const int UNUSED1_OFFSET = 6;
		private const int UNUSED1_LENGTH = 1;

		private const int CARTOGRAPHICTYPE_OFFSET = 7;
		private const int CARTOGRAPHICTYPE_LENGTH = 1;

		private const int UNUSED2_OFFSET = 8;
		private const int UNUSED2_LENGTH = 2;

		private const int GOVERNMENTPUBLICATION_OFFSET = 10;
		private const int GOVERNMENTPUBLICATION_LENGTH = 1;

		private const int FORM_OFFSET = 11;
		private const int FORM_LENGTH = 1;

		private const int UNUSED3_OFFSET = 12;
		private const int UNUSED3_LENGTH = 1;

		private const int INDEX_OFFSET = 13;
		private const int INDEX_LENGTH = 1;

		private const int UNUSED4_OFFSET = 14;
		private const int UNUSED4_LENGTH = 1;

		private const int SPECIALFORMAT_OFFSET = 15;
		private const int SPECIALFORMAT_LENGTH = 2;

		private const int TOTAL_MAPS_LENGTH = 17;


		public Field008Maps(string data) : base(data)
		{
			initMiscData();
		}

		public Field008Maps(XmlNode node) : base(node)
		{
			initMiscData();
		}

		public Field008Maps(controlFieldType field) : base(field)
		{
			initMiscData();
		}

		public Field008Maps(controlFieldType1 field) : base(field)
		{
			initMiscData();
		}

		public Field008Maps(controlFieldType2 field) : base(field)
		{
			initMiscData();
		}

		public Field008Maps(controlFieldType3 field) : base(field)
		{
			initMiscData();
		}

		internal override void initMiscData()
		{
			m_miscData = Misc;
		}

		/// <summary>
		/// RELIEF_OFFSET is 0, so Substring(RELIEF_OFFSET, 0) is an empty prefix and the four new
		/// characters replace positions 0–3.
		/// </summary>
		public string Relief
		{
			get
			{
                return m_miscData.Substring(RELIEF_OFFSET, RELIEF_LENGTH);
            }
			set
			{
                if (value.Length == RELIEF_LENGTH)
				{
                    m_miscData = m_miscData.Substring(RELIEF_OFFSET, 0) + value +
                        m_miscData.Substring(RELIEF_OFFSET + RELIEF_LENGTH);
                    Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// Two characters at 4–5; the kept tail starts at 6, which is the unused position.
		/// </summary>
		public string Projection
		{
			get
			{
                return m_miscData.Substring(PROJECTION_OFFSET, PROJECTION_LENGTH);
            }
			set
			{
				if (value.Length == PROJECTION_LENGTH)
				{
					m_miscData = m_miscData.Substring(0, PROJECTION_OFFSET) + value +
                        m_miscData.Substring(PROJECTION_OFFSET + PROJECTION_LENGTH);
					Misc = m_miscData;
				}
			}
		}

		public string CartographicType
		{
			get
			{
                return m_miscData.Substring(CARTOGRAPHICTYPE_OFFSET, CARTOGRAPHICTYPE_LENGTH);
            }
			set
			{
                if (value.Length == CARTOGRAPHICTYPE_LENGTH)
				{
					m_miscData = m_miscData.Substring(0, CARTOGRAPHICTYPE_OFFSET) + value +
                        m_miscData.Substring(CARTOGRAPHICTYPE_OFFSET + CARTOGRAPHICTYPE_LENGTH);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// This getter and setter use literal widths (1 and 11) rather than the LENGTH constant.
		/// They fit position 10.
		/// </summary>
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

        public string Form
        {
            get
            {
                return m_miscData.Substring(FORM_OFFSET, FORM_LENGTH);
            }
            set
            {
                if (value.Length == FORM_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, FORM_OFFSET) +
                        value + m_miscData.Substring(FORM_OFFSET + FORM_LENGTH);
                    Misc = m_miscData;
                }
            }
        }

		public string Index
		{
			get
			{
				return m_miscData.Substring(INDEX_OFFSET,INDEX_LENGTH);
			}
            set
            {
                if (value.Length == INDEX_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, INDEX_OFFSET) + value +
                        m_miscData.Substring(INDEX_OFFSET + INDEX_LENGTH);
                    Misc = m_miscData;
                }
            }
		}

		/// <summary>
		/// Ends at position 16. Substring(17) on a 17-character string is empty, so the new value
		/// closes the block.
		/// </summary>
		public string SpecialFormat
		{
			get
			{
                return m_miscData.Substring(SPECIALFORMAT_OFFSET, SPECIALFORMAT_LENGTH);
            }
			set
			{
                if (value.Length == SPECIALFORMAT_LENGTH)
				{
                    m_miscData = m_miscData.Substring(0, SPECIALFORMAT_OFFSET) + value +
                        m_miscData.Substring(SPECIALFORMAT_OFFSET + SPECIALFORMAT_LENGTH);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// Writes each value into the slot that FillDataFromEditor reads back. These slot numbers
		/// differ from those of the other material types. Nothing happens when editor is null.
		/// </summary>
		public override bool SetEditorText(RecordEditor editor)
		{						
			bool res = false;
			if(editor != null)
			{
				editor.SetFixedField(7, DateEntered);
				editor.SetFixedField(28, DateType);
				editor.SetFixedField(29, Date1);
				editor.SetFixedField(30, Date2);
				editor.SetFixedField(24, Country);
				editor.SetFixedField(17, Language);
				editor.SetFixedField(23, ModifiedRecord);
				editor.SetFixedField(11, Source);
				editor.SetFixedField(12, Relief);
				editor.SetFixedField(27, Projection);
				editor.SetFixedField(25, CartographicType);
				editor.SetFixedField(20, GovernmentPublication);
				editor.SetFixedField(19, Form);
				editor.SetFixedField(26, Index);
				editor.SetFixedField(21, SpecialFormat);
			}
			return res;
		}

		/// <summary>
		/// Fifteen slots are read. Nothing is assigned unless every one is non-null; in that case
		/// the method returns false and the field is unchanged.
		/// </summary>
		public override bool FillDataFromEditor(RecordEditor editor)
		{
			bool res = false;
			if(editor != null)
			{
				string dateEntered = editor.GetFixedField(7);
				string dateType = editor.GetFixedField(28);
				string date1 = editor.GetFixedField(29);
				string date2 = editor.GetFixedField(30);
				string country = editor.GetFixedField(24);
				string language = editor.GetFixedField(17);
				string modRecord = editor.GetFixedField(23);
				string source = editor.GetFixedField(11);					
				string relief = editor.GetFixedField(12);			
				string projection = editor.GetFixedField(27);
				string cartType = editor.GetFixedField(25);
				string govPub = editor.GetFixedField(20);
				string form = editor.GetFixedField(19);
				string index = editor.GetFixedField(26);
				string specialFormat = editor.GetFixedField(21);
				if (dateEntered != null && dateType != null && date1 != null && date2 != null &&
					country != null && language != null && modRecord != null &&
					source != null && relief != null && projection != null &&
					cartType != null && govPub != null && form != null &&
					index != null && specialFormat != null)
				{
					// Longer input keeps its last six characters, so "12345678" becomes "345678".
					if (dateEntered.Length > 6)
						dateEntered = dateEntered.Substring(dateEntered.Length - 6);
					// The multi-character codes go through RemoveSpaces with their widths (4, 2
					// and 2) before FillSpace. The single-character codes skip this step.
					relief = CatRecordUtil.RemoveSpaces(relief, 4);
					projection = CatRecordUtil.RemoveSpaces(projection, 2);
					specialFormat = CatRecordUtil.RemoveSpaces(specialFormat, 2);
					DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
					DateType = FixedField.FillSpace(dateType, 1).ToLower();
					Date1 = FixedField.FillSpace(date1, 4).ToLower();
					Date2 = FixedField.FillSpace(date2, 4).ToLower();
					Country = FixedField.FillSpace(country, 3).ToLower();
					// Language is the only value not lowercased.
					Language = FixedField.FillSpace(language, 3);
					ModifiedRecord = FixedField.FillSpace(modRecord, 1).ToLower();
					Source = FixedField.FillSpace(source, 1).ToLower();
					Relief = FixedField.FillSpace(relief, 4).ToLower();
					Projection = FixedField.FillSpace(projection, 2).ToLower();
					CartographicType = FixedField.FillSpace(cartType, 1).ToLower();
					GovernmentPublication = FixedField.FillSpace(govPub, 1).ToLower();
					Form = FixedField.FillSpace(form, 1).ToLower();
					Index = FixedField.FillSpace(index, 1).ToLower();
					SpecialFormat = FixedField.FillSpace(specialFormat, 2).ToLower();
					res = true;
				}				
			}
			return res;
		}

		/// <summary>
		/// Starts from the raw field data, then Copy brings over the base state and m_miscData.
		/// </summary>
		public override object Clone()
		{
			Field008Maps field = new Field008Maps(this.m_sFieldData);
			this.Copy(field);
			return field;
		}


		/// <summary>
		/// fd must be a Field008Maps; another Field type fails the cast after base.Copy has run. A
		/// null fd is ignored.
		/// </summary>
		public override void Copy(Field fd)
		{
			if(fd != null)
			{
				base.Copy(fd);
				((Field008Maps)fd).m_miscData = this.m_miscData;
			}
		}
		
		/// <summary>
		/// Passes the four unused ranges: 6, 8–9, 12 and 14.
		/// </summary>
		internal override void CheckUnusedPositions()
		{
			SetSpacesUnsedPositions(6, 1);
			SetSpacesUnsedPositions(8, 2);
			SetSpacesUnsedPositions(12, 1);
			SetSpacesUnsedPositions(14, 1);
		}
	}
}
