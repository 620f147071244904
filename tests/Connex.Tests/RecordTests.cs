/*
 * Drives the running program through its menus and record manager to check cataloging records end
 * to end: workforms opened by menu, text typed into the record editor and read back, derived
 * records and constant data, pinned windows, and conversion through MARC 21, the save file schema
 * and record XML. Each test starts its own AppDesktop through Start and ends with Exit from the
 * shared base class. Each test reaches the record open at the moment through the record manager's
 * active record. The private helpers find editor lines by tag, pull subfield a out of fields and
 * build MARC 21 byte records, so the assertions can compare plain strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using CatRecordLib;
using ConnexionUISchema;
using DataLib;
using TemplateEditor;
using UtilityLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// Records: workforms, the editor's read-back, Derive, Pinned, MARC 21 and XML in and out,
	/// constant data.
	/// </summary>
	public class RecordTests : AppTestBase
	{
		/// <summary>
		/// Casts the manager's active record, so it applies only while a MARC record is in front;
		/// the tests call it right after a menu click opens one.
		/// </summary>
		private static MarcRecord Active(AppDesktop app)
		{
			return (MarcRecord)app.m_RecordManager.GetActiveRecord();
		}

		/// <summary>
		/// The editor line of the first field with the tag, -1 for none.
		/// </summary>
		private static int FindLine(RecordEditor editor, string sTag)
		{
			// Scans the tag column from the top, so a repeated tag yields its first line; callers
			// assert the result is 0 or more before using it as a line index.
			for (int i = 0; i < editor.FieldCount; i++)
				if (editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sTag)
					return i;
			return -1;
		}

		private static string SubfieldA(MarcRecord rec, string sTag)
		{
			return SubfieldA((VarField)rec.GetFirstField(sTag));
		}

		/// <summary>
		/// Counts the fields of the tag whose subfield a equals sData exactly; a record without the
		/// tag gets null from GetFields and so a count of 0. The constant data test uses it to show
		/// that a note is added once, not once per apply.
		/// </summary>
		private static int CountFields(MarcRecord rec, string sTag, string sData)
		{
			int nCount = 0;
			Field[] fields = rec.GetFields(sTag);
			for (int i = 0; fields != null && i < fields.Length; i++)
				if (sData == SubfieldA((VarField)fields[i]))
					nCount++;
			return nCount;
		}

		private static string SubfieldA(VarField vf)
		{
			// Null for a missing field or a field without subfield a, so assertions can compare
			// against null or a string with no null check of their own.
			return (vf == null || vf.GetSubfield('a') == null) ? null : vf.GetSubfield('a').Data;
		}

		/// <summary>
		/// A MARC 21 record: leader, directory and fields, each field given as tag and data.
		/// </summary>
		private static byte[] MarcBytes(string sLeader, params string[] saFields)
		{
			// Each directory entry is the 3-character tag, the field length in 4 digits and its
			// start in the data area in 5 digits, 12 characters in all; saFields must alternate
			// tag and data, and the leader must have 24 characters.
			StringBuilder sbDir = new StringBuilder();
			StringBuilder sbData = new StringBuilder();
			for (int i = 0; i < saFields.Length; i += 2)
			{
				// The field terminator counts in the field's length: for fields 001 "abc" and 245
				// "xy" the entries are 001000400000 and 245000300004.
				string sData = saFields[i + 1] + "\u001E";
				sbDir.Append(saFields[i]).Append(sData.Length.ToString("0000")).Append(sbData.Length.ToString("00000"));
				sbData.Append(sData);
			}
			// The directory terminator is part of the base address.
			sbDir.Append('\u001E');
			// With the two fields above the directory is 25 characters, so the base address is 49
			// and the record length 49 + 7 + 1 = 57, the 1 being the record terminator.
			int nBase = 24 + sbDir.Length;
			// Leader positions 0 to 4 and 12 to 16 are replaced by the computed length and base
			// address and the rest is taken from sLeader, so the zeros in the callers' leaders are
			// never used.
			string sRecord = (nBase + sbData.Length + 1).ToString("00000") + sLeader.Substring(5, 7)
				+ nBase.ToString("00000") + sLeader.Substring(17) + sbDir + sbData + "\u001D";
			// ISO 8859-1 maps each character below 256 to one byte of the same value, so the
			// escapes in the test data become those raw bytes and the lengths counted in
			// characters are byte counts.
			return Encoding.GetEncoding(28591).GetBytes(sRecord);
		}

		[Fact]
		public void EachWorkformOpensARecordWindowWithItsFields()
		{
			AppDesktop app = Start();
			// Menu item, the media type the record must report, and the value its Type fixed field
			// must show.
			var bibForms = new[] {
				Tuple.Create(app.CatalogingCreateSingleRecordBooksMenu, Utility.RecordMediaType.Book, "a"),
				Tuple.Create(app.CatalogingCreateSingleRecordComputerFilesMenu, Utility.RecordMediaType.ComputerFile, "m"),
				Tuple.Create(app.CatalogingCreateSingleRecordContinuingResourcesMenu, Utility.RecordMediaType.Serial, "a"),
				Tuple.Create(app.CatalogingCreateSingleRecordMapsMenu, Utility.RecordMediaType.Maps, "e"),
				Tuple.Create(app.CatalogingCreateSingleRecordMixedMaterialsMenu, Utility.RecordMediaType.MixedMaterials, "p"),
				Tuple.Create(app.CatalogingCreateSingleRecordScoresMenu, Utility.RecordMediaType.Scores, "c"),
				Tuple.Create(app.CatalogingCreateSingleRecordSoundRecordingsMenu, Utility.RecordMediaType.SoundRecordings, "j"),
				Tuple.Create(app.CatalogingCreateSingleRecordVisualMaterialsMenu, Utility.RecordMediaType.VisualMaterial, "g") };
			foreach (var form in bibForms)
			{
				// Each click replaces the bibliographic workform opened before, so Active returns
				// the new one.
				form.Item1.PerformClick();
				MarcRecord rec = Active(app);
				Assert.Equal(form.Item2, rec.GetRecordType());
				Assert.True(rec.IsWorkform());
				Assert.Equal(form.Item3, rec.editor.GetFixedField("Type"));
				Assert.Equal("NEW", rec.editor.GetFixedField(0));
				// The media type is the failure message, naming the workform that lacks a 245
				// line.
				Assert.True(FindLine(rec.editor, "245") >= 0, form.Item2.ToString());
				Assert.Contains(Utility.GetFormatName(form.Item2), rec.editor.Text);
			}
			ToolStripMenuItem[] authForms = { app.AuthoritiesCreateSingleRecordBlankRecordMenu, app.AuthoritiesCreateSingleRecordConferenceNameMenu,
				app.AuthoritiesCreateSingleRecordCorporateNameMenu, app.AuthoritiesCreateSingleRecordFamilyMenu,
				app.AuthoritiesCreateSingleRecordGeographicsMenu, app.AuthoritiesCreateSingleRecordNameTitleMenu,
				app.AuthoritiesCreateSingleRecordPersonalNameMenu, app.AuthoritiesCreateSingleRecordSeriesMenu,
				app.AuthoritiesCreateSingleRecordUniformTitleMenu };
			// Heading tag expected in each authority workform, in the order of authForms.
			string[] saHeadings = { "100", "111", "110", "100", "151", "100", "100", "130", "130" };
			for (int i = 0; i < authForms.Length; i++)
			{
				authForms[i].PerformClick();
				MarcRecord rec = Active(app);
				Assert.True(rec.IsAuthRecord());
				Assert.Equal("z", rec.editor.GetFixedField("Type"));
				Assert.True(FindLine(rec.editor, saHeadings[i]) >= 0, saHeadings[i]);
				Assert.True(FindLine(rec.editor, "670") >= 0);
			}
			// A bibliographic and an authority workform replace their own kind only.
			Assert.Equal(2, app.m_RecordManager.RecordCount);
			Exit(app);
		}

		[Fact]
		public void FieldsTypedIntoTheEditorAreInTheRecordReadBack()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			int n245 = FindLine(editor, "245");
			// The mark before c starts a subfield in the editor text: the read-back below splits
			// this into subfield a "Café society /" and subfield c "Ann Lee.", the blank before
			// the mark dropped.
			editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, n245).Text = "Caf\u00E9 society / \u01C2c Ann Lee.";
			editor.GetVarControl(RecordEditor.MarcColumn.eInd2, n245).Text = "4";
			int nELvl = -1;
			// The label lookup gives an index whose array edits are reached 6 below it; ELvl and
			// Ills use the same offset.
			Assert.True(editor.GetFixedFieldIndexByLabel("ELvl", ref nELvl, true));
			editor.GetFixedArrayEdit(nELvl - 6).Text = "k";
			int nIlls = -1;
			Assert.True(editor.GetFixedFieldIndexByLabel("Ills", ref nIlls, true));
			// Two edits of Ills take a and f; the 008 read back holds them as "af  ", filled with
			// blanks to four places.
			editor.GetFixedArrayEdit(nIlls - 6).Text = "a";
			editor.GetFixedArrayEdit(nIlls - 5).Text = "f";
			// Typing into the controls alone marks the record modified.
			Assert.True(Active(app).Modified);

			// GetActiveRecordFromEditor builds the record from the editor's controls; the
			// lowercase k typed into ELvl comes back as K in the leader.
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			VarField vf245 = (VarField)rec.GetFirstField("245");
			Assert.Equal("Caf\u00E9 society /", vf245.GetSubfield('a').Data);
			Assert.Equal("Ann Lee.", vf245.GetSubfield('c').Data);
			Assert.Equal('4', vf245.Indicator2);
			Assert.Equal("K", ((BibLeaderField)rec.GetFirstField("000")).EncLvl);
			Assert.Equal("af  ", ((Field008Bks)rec.GetFirstField("008")).Illustration);
			// The empty workform fields are gone; the typed ones are shown again as they were.
			Assert.Null(rec.GetFirstField("500"));
			rec.ResetEditorFields(true);
			Assert.Equal("Caf\u00E9 society / \u01C2c Ann Lee.", editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(editor, "245")).Text);
			// Shown as variable fields, the fixed fields are read back from their lines.
			app.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu.PerformClick();
			Assert.True(FindLine(editor, "LDR") >= 0);
			rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			Assert.Equal("K", ((BibLeaderField)rec.GetFirstField("000")).EncLvl);
			Assert.Equal("af  ", ((Field008Bks)rec.GetFirstField("008")).Illustration);
			Assert.Equal("Caf\u00E9 society /", SubfieldA(rec, "245"));
			Exit(app);
		}

		[Fact]
		public void DeriveMakesANewRecordAndNewConstantDataFromTheOpenOne()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordMapsMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(editor, "245")).Text = "Atlas of rivers";
			editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(editor, "040")).Text = "XYZ";
			// Lang of the maps layout.
			editor.SetFixedField(17, "fre");

			// Derive opens a new editor window instead of reusing the workform's, which NotSame
			// below checks.
			app.EditDeriveNewWorldCatRecordMenu.PerformClick();
			MarcRecord derived = Active(app);
			Assert.NotSame(editor, derived.editor);
			Assert.Equal(Utility.SourceStatus.DeriveRecord, derived.SourceStatus);
			Assert.Equal(Utility.RecordMediaType.Maps, derived.GetRecordType());
			Assert.Equal("Atlas of rivers", SubfieldA(derived, "245"));
			// The 040 is not derived; the new record starts with the workform's own.
			Assert.NotEqual("XYZ", SubfieldA(derived, "040"));
			Assert.Equal("fre", derived.editor.GetFixedField("Lang"));
			// Only the leader, 001 and 008 are fixed fields of the derived record; the tags are
			// sorted so the order of the list plays no part.
			Assert.Equal(new[] { "000", "001", "008" }, derived.FixedFieldList.Cast<Field>().Select(f => f.Tag).OrderBy(t => t));
			// GetOCLCNumber gives -1 for the derived record.
			Assert.Equal(-1L, derived.GetOCLCNumber());
			Assert.True(derived.Modified);

			// Constant data is derived from the derived record now in front, and keeps its 245.
			app.EditDeriveNewConstantDataMenu.PerformClick();
			MarcRecord cd = Active(app);
			Assert.True(cd.IsConstantDataRecord());
			Assert.Equal("Atlas of rivers", SubfieldA(cd, "245"));
			Assert.Contains("Bibliographic Constant Data", cd.editor.Text);
			Exit(app);
		}

		[Fact]
		public void APinnedRecordStaysOpenWhenAnotherOfItsKindOpens()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			MarcRecord first = Active(app);
			// The menu is dropped down first, as a user would, before its Pinned item's check
			// state is read.
			app.ViewMenu.ShowDropDown();
			Assert.False(app.ViewPinnedMenu.Checked);
			app.ViewPinnedMenu.PerformClick();
			Assert.True(first.Pinned);
			Assert.StartsWith("Pinned", first.editor.Text);

			// The pinned books record is kept and the scores workform opens beside it; the maps
			// workform then replaces the scores one, so the count stays 2.
			app.CatalogingCreateSingleRecordScoresMenu.PerformClick();
			Assert.Equal(2, app.m_RecordManager.RecordCount);
			app.CatalogingCreateSingleRecordMapsMenu.PerformClick();
			Assert.Equal(2, app.m_RecordManager.RecordCount);
			Assert.False(first.editor.IsDisposed);
			Exit(app);
		}

		[Fact]
		public void ARecordWindowClosedByTheUserLeavesTheOpenRecords()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			// The window is closed directly, not through a menu.
			Active(app).editor.Close();
			// Pump waits on the condition that the manager holds no record, so the next click
			// starts from none.
			Pump(() => app.m_RecordManager.RecordCount == 0);
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			Assert.Equal(1, app.m_RecordManager.RecordCount);
			Exit(app);
		}

		[Fact]
		public void BibliographicRecordGoesThroughMarc21AndMarc8BothWays()
		{
			AppDesktop app = Start();
			// MarcBytes fills in the leader's length and base address; the non-ASCII parts of the
			// fields are carried as single Latin-1 characters, one byte each.
			byte[] abMarc = MarcBytes("00000nam a2200000 a 4500",
				"001", "ocm12345678",
				"008", "240101s2024    xxu           000 0 eng d",
				"007", "cr",
				"245", "10\u001FaCaf\u00E2e society /\u001FcAnn Lee.",
				"500", "  \u001Fa\u001B(NlEW\u001B(B Tolstoy.",
				"650", " 0\u001FaCoffee\u001FzVienna.",
				"880", "  \u001F6500-00/$1\u001Fa\u001B$1!04K7o!5=\u001B(B",
				"880", "  \u001F6500-00/(3/r\u001Fa\u001B(3cJGH\u001B(B",
				"880", "  \u001F6500-00/(S\u001Fa\u001B(SLvxru\u001B(B\u00E2\u001B(Sla\u001B(B");
			// Import reads the bytes as MARC-8; the assertions give the Unicode each field must
			// become.
			MarcRecord rec = (MarcRecord)app.m_RecordManager.CreateImportRecord(abMarc, "");
			// The control number comes back as the digits of 001 without the letters before them.
			Assert.Equal("12345678", rec.GetControlNumber());
			Assert.Equal("Caf\u00E9 society /", SubfieldA(rec, "245"));
			Assert.Equal("Vienna.", ((VarField)rec.GetFirstField("650")).GetSubfield('z').Data);
			Assert.Equal("eng", ((Field008Bks)rec.GetFirstField("008")).Language);
			Assert.Equal("\u041B\u0435\u0432 Tolstoy.", SubfieldA(rec, "500"));
			Assert.Equal(new[] { "\u4E2D\u56FD\u53F2", "\u0643\u062A\u0627\u0628", "\u0399\u03C3\u03C4\u03BF\u03C1\u03AF\u03B1" },
				rec.GetFields("880").Select(f => ((VarField)f).GetSubfield('a').Data));
			// a character MARC-8 has no code for is left out
			((VarField)rec.GetFirstField("650")).GetSubfield('z').Data = "Vienna\u0E01.";

			// Export writes MARC-8 again: each field checked below must match its input bytes up
			// to its terminator.
			byte[] abOut = app.m_RecordManager.GetExportData(rec);
			string sOut = Encoding.GetEncoding(28591).GetString(abOut);
			Assert.Contains("\u001FaCaf\u00E2e society /\u001FcAnn Lee.\u001E", sOut);
			Assert.Contains("\u001Fa\u001B(NlEW\u001B(B Tolstoy.\u001E", sOut);
			Assert.Contains("\u001FzVienna.\u001E", sOut);
			Assert.Contains("\u001Fa\u001B$1!04K7o!5=\u001B(B\u001E", sOut);
			Assert.Contains("\u001Fa\u001B(3cJGH\u001B(B\u001E", sOut);
			Assert.Contains("\u001Fa\u001B(SLvxru\u001B(B\u00E2\u001B(Sla\u001B(B\u001E", sOut);
			// The first five leader characters are the record length the export wrote, equal to
			// its byte count.
			Assert.Equal(abOut.Length, Int32.Parse(sOut.Substring(0, 5)));
			// Reading the export back must give the same values as the first import.
			MarcRecord again = (MarcRecord)app.m_RecordManager.CreateImportRecord(abOut, "");
			Assert.Equal("Caf\u00E9 society /", SubfieldA(again, "245"));
			Assert.Equal("\u041B\u0435\u0432 Tolstoy.", SubfieldA(again, "500"));
			Assert.Equal("12345678", again.GetControlNumber());
			Assert.Equal("c", ((VarField)again.GetFirstField("007")).GetSubfield('a').Data);
			Exit(app);
		}

		[Fact]
		public void AuthorityRecordGoesThroughMarc21AndTheSaveFileSchemaBothWays()
		{
			AppDesktop app = Start();
			// Leader position 6 is z, the MARC 21 authority record type.
			byte[] abMarc = MarcBytes("00000nz  a2200000n  4500",
				"001", "oca00012345",
				"008", "240101n| azannaabn          |a ana     c",
				"100", "1 \u001FaDvo\u00E9r\u00E2ak, Anton\u00E2in,\u001Fd1841-1904.",
				"670", "  \u001FaHis Symphony no. 9\u001Fb(Dvo\u00E9r\u00E2ak)");
			MarcRecord rec = (MarcRecord)app.m_RecordManager.CreateImportRecord(abMarc, "");
			Assert.True(rec.IsAuthRecord());
			Assert.Equal("Dvo\u0159\u00E1k, Anton\u00EDn,", SubfieldA(rec, "100"));
			// GetSubstringOf1XX joins the 100's a and d subfields with one blank.
			Assert.Equal("Dvo\u0159\u00E1k, Anton\u00EDn, 1841-1904.", rec.GetSubstringOf1XX());

			string sOut = Encoding.GetEncoding(28591).GetString(app.m_RecordManager.GetExportData(rec));
			Assert.Contains("\u001FaDvo\u00E9r\u00E2ak, Anton\u00E2in,\u001Fd1841-1904.\u001E", sOut);
			// The leader's last four characters are 4500, as in the input.
			Assert.EndsWith("4500", sOut.Substring(0, 24));

			// The online save file form: its subfield codes come back as they went.
			AuthSFOnlineRecord sfRec = new AuthSFOnlineRecord(app, app.m_RecordManager, Utility.RecordMediaType.Authorities);
			// The save file record is built from the export bytes, not from rec, so the export
			// goes through one more reader.
			sfRec.CreateFieldList(Encoding.GetEncoding(28591).GetBytes(sOut));
			XmlSerializer serializer = new XmlSerializer(typeof(CDFRecType4));
			StringWriter writer = new StringWriter();
			// Serializing and reading back through XmlSerializer sends the schema object through
			// its XML text before CreateRecord turns it into a record.
			serializer.Serialize(writer, (CDFRecType4)sfRec.GetSchemaObject(false));
			CDFRecType4 cdf = (CDFRecType4)serializer.Deserialize(new StringReader(writer.ToString()));
			MarcRecord back = (MarcRecord)app.m_RecordManager.CreateRecord(cdf);
			Assert.Contains("azannaabn", back.GetFirstField("008").Data);
			VarField vf100 = (VarField)back.GetFirstField("100");
			Assert.Equal("1841-1904.", vf100.GetSubfield('d').Data);
			Assert.Equal("(Dvo\u0159\u00E1k)", ((VarField)back.GetFirstField("670")).GetSubfield('b').Data);

			// The schema nodes a local save file record keeps aside are in its reserve XML once,
			// however often it is read.
			foreach (CatRecord local in new CatRecord[] { new AuthSFLocalRecord(app, app.m_RecordManager, Utility.RecordMediaType.Authorities), new BibSFLocalRecord(app, app.m_RecordManager, Utility.RecordMediaType.Book) })
			{
				string sRoot = local is AuthRecord ? "AuthReserve" : "BibReserve";
				// The reserve XML is set with a root that follows the record kind, then read
				// twice: the two reads must match, so reading does not add the schema nodes again.
				local.ReserveXML = "<" + sRoot + "><SchemaNodes><x /></SchemaNodes></" + sRoot + ">";
				string sXml = local.ReserveXML;
				Assert.Contains("<SchemaNodes><x /></SchemaNodes>", sXml);
				Assert.Equal(sXml, local.ReserveXML);
			}
			Exit(app);
		}

		[Fact]
		public void RecordsGoThroughTheirRecordXmlBothWays()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordSoundRecordingsMenu.PerformClick();
			MarcRecord rec = Active(app);
			rec.editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(rec.editor, "245")).Text = "Songs \u01C2b for voice";
			rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			// CreateXMLNodes is called on the read-back record before its OuterXml is handed to
			// the XML reader.
			rec.CreateXMLNodes();
			// The media type is passed by name, as the enum's ToString gives it.
			MarcRecord back = (MarcRecord)app.m_RecordManager.CreateBibRecordFromXMLData(Db.Type.SaveFile_Bib, rec.OuterXml, rec.GetRecordType().ToString());
			Assert.Equal(Utility.RecordMediaType.SoundRecordings, back.GetRecordType());
			Assert.Equal("for voice", ((VarField)back.GetFirstField("245")).GetSubfield('b').Data);
			Assert.Equal(rec.GetFirstField("008").Data, back.GetFirstField("008").Data);
			Assert.IsType<Field008SoundRecordings>(back.GetFirstField("008"));
			// A score's 008 in the save file's schema form is read with the scores layout.
			controlFieldType1 c008 = new controlFieldType1();
			c008.Value = rec.GetFirstField("008").Data;
			// The 008 data comes from the sound recording; the class returned follows the SCORE
			// media type of the record it is read through.
			Assert.IsType<Field008Scores>(new BibHPBOnlineSFRecord(app, app.m_RecordManager, Utility.RecordMediaType.SCORE).CreateNewFixedField(c008, "c008"));

			app.AuthoritiesCreateSingleRecordPersonalNameMenu.PerformClick();
			rec = Active(app);
			rec.editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, FindLine(rec.editor, "100")).Text = "Lee, Ann, \u01C2d 1950-";
			rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			rec.CreateXMLNodes();
			// The authority reader takes no media type.
			back = (MarcRecord)app.m_RecordManager.CreateAuthRecordFromXMLData(Db.Type.SaveFile_Auth, rec.OuterXml);
			Assert.Equal("Lee, Ann, 1950-", back.GetSubstringOf1XX());
			Assert.Equal(rec.GetFirstField("008").Data, back.GetFirstField("008").Data);
			Exit(app);
		}

		[Fact]
		public void ConstantDataIsAppliedByItsRule()
		{
			AppDesktop app = Start();
			RecordManager rm = app.m_RecordManager;
			BibCDRecord cd = rm.CreateBibCDRecord(Utility.RecordMediaType.Book);
			// A new constant data record's 008 carries the date entered as today's date in
			// yyyyMMdd.
			Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), ((Field008Bib)cd.GetFirstField("008")).DateEntered);
			cd.AddField(new VarField("500", "Local note"));
			Field008Bks cd008 = (Field008Bks)cd.GetFirstField("008");
			cd008.Language = "ger";
			// The 008 of cd is changed after creation; these values are what the apply calls below
			// copy.
			cd008.Index = "1";

			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			BibRecord rec = (BibRecord)Active(app);
			// Fixed field 14 is emptied so that the blanks rule has an empty value to fill; the
			// Lang assertion below shows it is the language.
			rec.editor.SetFixedField(14, "");
			// Blanks only: the empty language is filled, the index the workform set is kept.
			Assert.True(rm.ApplyBibCD(rec, cd, Utility.ApplyConstantDataFields.eApplyBlanks));
			Assert.Equal("ger", rec.editor.GetFixedField("Lang"));
			Assert.Equal("0", rec.editor.GetFixedField("Indx"));
			Assert.Equal(1, CountFields(rec, "500", "Local note"));
			// The note is there once only, however often the data is applied.
			Assert.True(rm.ApplyBibCD(rec, cd, Utility.ApplyConstantDataFields.eApplyAll));
			Assert.Equal("1", rec.editor.GetFixedField("Indx"));
			Assert.Equal(1, CountFields(rec, "500", "Local note"));
			// Variable fields only: nothing left to apply.
			Assert.False(rm.ApplyBibCD(rec, cd, Utility.ApplyConstantDataFields.eApplyNone));
			cd008.Language = "spa";
			// The changed language is not applied under eAlways, and the call returns false.
			Assert.False(rm.ApplyBibCD(rec, cd, Utility.ApplyConstantDataFields.eAlways));
			Assert.Equal("ger", rec.editor.GetFixedField("Lang"));

			AuthCDRecord authCD = rm.CreateAuthCDRecord(Utility.AuthorityWorkformTypes.Personal);
			authCD.AddField(new VarField("667", "Cataloger's note"));
			app.AuthoritiesCreateSingleRecordPersonalNameMenu.PerformClick();
			AuthRecord auth = (AuthRecord)Active(app);
			// Fixed values only: the note is not added.
			rm.ApplyAuthCD(auth, authCD, Utility.ApplyConstantDataFields.eFixed);
			Assert.Equal(0, CountFields(auth, "667", "Cataloger's note"));
			// eBoth adds the variable field, once.
			Assert.True(rm.ApplyAuthCD(auth, authCD, Utility.ApplyConstantDataFields.eBoth));
			Assert.Equal(1, CountFields(auth, "667", "Cataloger's note"));
			Exit(app);
		}
	}
}
