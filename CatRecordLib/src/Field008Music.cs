/*
 * Gives typed access to the music form of the 17-character material block. Each constructor lets
 * the base class parse its input and then copies Misc into m_miscData. Every property reads a
 * slice of that copy. Every setter accepts only a value of the exact slice width, splices it in,
 * and writes the full string back to Misc so both stay equal. Copy carries m_miscData over to
 * another instance of this type.
 */
using System.Xml;
using ConnexionUISchema;
using TemplateEditor;
using System.Windows.Forms;
namespace CatRecordLib
{
	public class Field008Music : Field008Bib
	{
		/// <summary>
		/// Layout: CompositionForm 0–1, MusicFormat 2, MusicPart 3, Audience 4, Form 5,
		/// AccompanyingMatter 6–11, LiteraryText 12–13, unused 14, TrAr 15, unused 16. The PART and
		/// TRAR constants at the end fill positions 3 and 15.
		/// </summary>
		private const int COMPOSITIONFORM_OFFSET = 0;
		private const int COMPOSITIONFORM_LENGTH = 2;

		private const int MUSICFORMAT_OFFSET = 2;
		private const int MUSICFORMAT_LENGTH = 1;

		private const int AUDIENCE_OFFSET = 4;
		private const int AUDIENCE_LENGTH = 1;

		private const int FORM_OFFSET = 5;
		private const int FORM_LENGTH = 1;

		private const int ACCOMPANYINGMATTER_OFFSET = 6;
		private const int ACCOMPANYINGMATTER_LENGTH = 6;

		private const int LITERARYTEXT_OFFSET = 12;
		private const int LITERARYTEXT_LENGTH = 2;

		private const int UNUSED2_OFFSET = 14;
		private const int UNUSED2_LENGTH = 1;

		private const int UNUSED1_OFFSET = 16;
		private const int UNUSED1_LENGTH = 1;

		private const int TOTAL_MUSIC_LENGTH = 17;
		private const int PART_OFFSET = 3;
		private const int PART_LENGTH = 1;
		private const int TRAR_OFFSET = 15;
		private const int TRAR_LENGTH = 1;

		public Field008Music(string data) : base(data)
		{
			initMiscData();
		}

		public Field008Music(XmlNode node) : base(node)
		{
			initMiscData();
		}

		public Field008Music(controlFieldType field) : base(field)
		{
			initMiscData();
		}

		public Field008Music(controlFieldType1 field) : base(field)
		{
			initMiscData();
		}

		public Field008Music(controlFieldType2 field) : base(field)
		{
			initMiscData();
		}

		public Field008Music(controlFieldType3 field) : base(field)
		{
			initMiscData();
		}

		internal override void initMiscData()
		{
			m_miscData = Misc;
		}

		/// <summary>
		/// Substring(0, 0) is an empty prefix, so a two-character value replaces positions 0–1 and
		/// the rest follows from 2.
		/// </summary>
		public string CompositionForm
		{
			get
			{
				return m_miscData.Substring(0, 2);
			}
			set
			{
				if (value.Length == 2)
				{
					m_miscData = m_miscData.Substring(0, 0) + value +
						m_miscData.Substring(2);
					Misc = m_miscData;
				}
			}
		}

		public string MusicFormat
		{
			get
			{
				return m_miscData.Substring(2, 1);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, 2) + value +
						m_miscData.Substring(3);
					Misc = m_miscData;
				}
			}
		}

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
		/// Six characters at 6–11. The kept tail starts at LITERARYTEXT_OFFSET (12), which equals 6
		/// + 6.
		/// </summary>
		public string AccompanyingMatter
		{
			get
			{
				return m_miscData.Substring(ACCOMPANYINGMATTER_OFFSET, ACCOMPANYINGMATTER_LENGTH);
			}
			set
			{
				if (value.Length == ACCOMPANYINGMATTER_LENGTH)
				{
					m_miscData = m_miscData.Substring(0, ACCOMPANYINGMATTER_OFFSET) + value +
						m_miscData.Substring(LITERARYTEXT_OFFSET);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// Positions 12–13. The tail from UNUSED2_OFFSET (14) keeps the unused position and TrAr
		/// intact.
		/// </summary>
		public string LiteraryText
		{
			get
			{
				return m_miscData.Substring(LITERARYTEXT_OFFSET, 2);
			}
			set
			{
				if (value.Length == 2)
				{
					m_miscData = m_miscData.Substring(0, LITERARYTEXT_OFFSET) + value +
						m_miscData.Substring(UNUSED2_OFFSET);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// Position 3, between MusicFormat and Audience. The splice keeps 0–2 and everything from
		/// 4.
		/// </summary>
		public string MusicPart
		{
			get
			{
				return m_miscData.Substring(PART_OFFSET, PART_LENGTH);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, PART_OFFSET) + value +
						m_miscData.Substring(PART_OFFSET + 1);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// Position 15. The splice keeps 0–14 and position 16.
		/// </summary>
		public string TrAr
		{
			get
			{
				return m_miscData.Substring(TRAR_OFFSET, TRAR_LENGTH);
			}
			set
			{
				if (value.Length == 1)
				{
					m_miscData = m_miscData.Substring(0, TRAR_OFFSET) + value +
						m_miscData.Substring(TRAR_OFFSET + 1);
					Misc = m_miscData;
				}
			}
		}

		/// <summary>
		/// fd must be a Field008Music; another Field type fails the cast after base.Copy has run. A
		/// null fd is ignored.
		/// </summary>
		public override void Copy(Field fd)
		{
			if(fd != null)
			{
				base.Copy(fd);
				((Field008Music)fd).m_miscData = this.m_miscData;
			}
		}

		/// <summary>
		/// UNUSED1_OFFSET is 16 and UNUSED2_OFFSET is 14; these are the only two positions that no
		/// property writes.
		/// </summary>
		internal override void CheckUnusedPositions()
		{
			SetSpacesUnsedPositions(UNUSED1_OFFSET, 1);
			SetSpacesUnsedPositions(UNUSED2_OFFSET, 1);
		}
	}
}
