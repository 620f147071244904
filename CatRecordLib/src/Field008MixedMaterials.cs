/*
 * Gives typed access to the mixed-materials form of the 17-character material block. In this form
 * only position 5 (Form) carries data. Constructors let the base class parse the input and then
 * copy Misc into m_miscData. The Form setter splices into that copy and writes it back to Misc.
 * SetEditorText and FillDataFromEditor move the shared base values plus Form to and from their own
 * editor slots.
 */
using System;
using System.Xml;
using ConnexionUISchema;
using TemplateEditor;
using System.Windows.Forms;
namespace CatRecordLib
{
	public class Field008MixedMaterials : Field008Bib
	{
		/// <summary>
		/// 0–4 unused, 5 Form, 6–16 unused: 5 + 1 + 11 = 17.
		/// </summary>
		private const int UNUSED1_OFFSET = 0;
		private const int UNUSED1_LENGTH = 5;	

		private const int FORM_OFFSET = 5;
		private const int FORM_LENGTH = 1;

		private const int UNUSED2_OFFSET = 6;
		private const int UNUSED2_LENGTH = 11;

		private const int TOTAL_MIXEDMATERIALS_LENGTH = 17;

		public Field008MixedMaterials(string data) : base(data)
		{
			initMiscData();
		}

		public Field008MixedMaterials(XmlNode node) : base(node)
		{
			initMiscData();
		}

		public Field008MixedMaterials(controlFieldType field) : base(field)
		{
			initMiscData();
		}

		public Field008MixedMaterials(controlFieldType1 field) : base(field)
		{
			initMiscData();
		}

		public Field008MixedMaterials(controlFieldType2 field) : base(field)
		{
			initMiscData();
		}

		public Field008MixedMaterials(controlFieldType3 field) : base(field)
		{
			initMiscData();
		}

		internal override void initMiscData()
		{
			m_miscData = Misc;
		}
		

		/// <summary>
		/// The setter ignores any value that is not one character long. It keeps positions 0–4 and
		/// 6–16 around the new character.
		/// </summary>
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
		/// The slot numbers pair with FillDataFromEditor and must change together.
		/// </summary>
		public override bool SetEditorText(RecordEditor editor)
		{						
			bool res = false;
			if(editor != null)
			{
				editor.SetFixedField(7, DateEntered);
				editor.SetFixedField(19, DateType);
				editor.SetFixedField(20, Date1);
				editor.SetFixedField(21, Date2);
				editor.SetFixedField(17, Country);
				editor.SetFixedField(13, Language);
				editor.SetFixedField(16, ModifiedRecord);
				editor.SetFixedField(11, Source);
				editor.SetFixedField(15, Form);
			}
			return res;
		}

		/// <summary>
		/// All nine reads must be non-null; otherwise nothing is assigned and the method returns
		/// false.
		/// </summary>
		public override bool FillDataFromEditor(RecordEditor editor)
		{
			bool res = false;
			if(editor != null)
			{
				string dateEntered = editor.GetFixedField(7);
				string dateType = editor.GetFixedField(19);
				string date1 = editor.GetFixedField(20);
				string date2 = editor.GetFixedField(21);
				string country = editor.GetFixedField(17);
				string language = editor.GetFixedField(13);
				string modRecord = editor.GetFixedField(16);
				string source = editor.GetFixedField(11);
				string form = editor.GetFixedField(15);
				if (dateEntered != null && dateType != null && date1 != null && date2 != null &&
					country != null && language != null && modRecord != null &&
					source != null && form != null)
				{
					// Keeps only the last six characters of a longer value, so eight characters
					// become six.
					if (dateEntered.Length > 6)
						dateEntered = dateEntered.Substring(dateEntered.Length - 6);
					DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
					DateType = FixedField.FillSpace(dateType, 1).ToLower();
					Date1 = FixedField.FillSpace(date1, 4).ToLower();
					Date2 = FixedField.FillSpace(date2, 4).ToLower();
					Country = FixedField.FillSpace(country, 3).ToLower();
					// Language is the only value not lowercased.
					Language = FixedField.FillSpace(language, 3);
					ModifiedRecord = FixedField.FillSpace(modRecord, 1).ToLower();
					Source = FixedField.FillSpace(source, 1).ToLower();
					Form = FixedField.FillSpace(form, 1).ToLower();
					res = true;
				}				
			}
			return res;
		}

		public override object Clone()
		{
			Field008MixedMaterials field = new Field008MixedMaterials(this.m_sFieldData);
			this.Copy(field);
			return field;
		}		

		/// <summary>
		/// fd must be a Field008MixedMaterials; another Field type fails the cast after base.Copy
		/// has run.
		/// </summary>
		public override void Copy(Field fd)
		{
			if(fd != null)
			{
				base.Copy(fd);
				((Field008MixedMaterials)fd).m_miscData = this.m_miscData;
			}
		}

		/// <summary>
		/// Passes the two unused ranges, 0–4 and 6–16, which together make up every position except
		/// Form.
		/// </summary>
		internal override void CheckUnusedPositions()
		{
			SetSpacesUnsedPositions(0, 5);
			SetSpacesUnsedPositions(6, 11);
		}
	}
}
