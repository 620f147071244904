using System;
using System.Windows.Forms;
using CatRecordLib;
using TemplateEditor;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// The record editor's commands (Edit menu, guided entry, special characters) on an open
	/// workform, and the rules they rest on.
	/// </summary>
	public class EditorTests : AppTestBase
	{
		private static MarcRecord Active(AppDesktop app)
		{
			return (MarcRecord)app.m_RecordManager.GetActiveRecord();
		}

		private static int FindLine(RecordEditor editor, string sTag)
		{
			for (int i = 0; i < editor.FieldCount; i++)
				if (editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sTag)
					return i;
			return -1;
		}

		private static int CountLines(RecordEditor editor, string sTag)
		{
			int nCount = 0;
			for (int i = 0; i < editor.FieldCount; i++)
				if (editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sTag)
					nCount++;
			return nCount;
		}

		private static MarcTextBox Text(RecordEditor editor, int nLine)
		{
			return editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, nLine);
		}

		[Fact]
		public void RomanizedArabicAndPersianTurnIntoArabicScript()
		{
			Assert.Equal("\u062A\u0627\u0631\u064A\u062E \u0627\u0644\u0639\u0631\u0628 / \u01C2c \u0645\u062D\u0645\u062F",
				ArabicScriptTransliteration.Transliterate("T\u0101r\u012Bkh al-\u02BBArab / \u01C2c Mu\u1E25ammad", false));
			// Initial vowels sit on an alif, a final "ah" is the feminine ending, "īy" one yāʼ.
			Assert.Equal("\u0627\u0644\u0625\u0633\u0644\u0627\u0645", ArabicScriptTransliteration.Transliterate("al-Isl\u0101m", false));
			Assert.Equal("\u0627\u0644\u0639\u0631\u0628\u064A\u0629", ArabicScriptTransliteration.Transliterate("al-\u02BBArab\u012Byah", false));
			Assert.Equal("\u0645\u062F\u0631\u0633\u0629 \u0627\u0644\u0642\u0627\u0647\u0631\u0629", ArabicScriptTransliteration.Transliterate("Madrasat al-Q\u0101hirah", false));
			Assert.Equal("\u0639\u0628\u062F \u0627\u0644\u0644\u0647", ArabicScriptTransliteration.Transliterate("\u02BBAbd All\u0101h", false));
			Assert.Equal("\u0645\u0624\u0645\u0646", ArabicScriptTransliteration.Transliterate("Mu\u02BCmin", false));
			// Persian: its own letters, the izafe left out, a final "ah" is hāʼ.
			Assert.Equal("\u062A\u0627\u0631\u06CC\u062E \u0627\u06CC\u0631\u0627\u0646", ArabicScriptTransliteration.Transliterate("T\u0101r\u012Bkh-i \u012Ar\u0101n", true));
			Assert.Equal("\u06A9\u062A\u0627\u0628\u062E\u0627\u0646\u0647", ArabicScriptTransliteration.Transliterate("Kit\u0101b-kh\u0101nah", true));
			Assert.False(ArabicScriptTransliteration.IsRomanized("\u0643\u062A\u0627\u0628"));
		}

		[Fact]
		public void AutomaticTransliterationAddsALinkedArabicFieldInAnArabicRecord()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			app.m_RecordManager.EnableArabicAutoTransliteration = true;
			RecordEditor editor = Active(app).editor;
			int n245 = FindLine(editor, "245");
			Text(editor, n245).Text = "Kit\u0101b al-\u02BBArab";
			app.EditReformatMenu.PerformClick();
			// Not an Arabic record yet: nothing is added.
			Assert.Equal(1, CountLines(editor, "245"));

			int nLang = -1;
			Assert.True(editor.GetFixedFieldIndexByLabel("Lang", ref nLang, true));
			editor.SetFixedField(nLang, "ara");
			app.EditReformatMenu.PerformClick();
			n245 = FindLine(editor, "245");
			Assert.Equal("\u0643\u062A\u0627\u0628 \u0627\u0644\u0639\u0631\u0628", Text(editor, n245).Text);
			Assert.Equal("Kit\u0101b al-\u02BBArab", Text(editor, n245 + 1).Text);
			// Done once: a second reformat finds the pair.
			app.EditReformatMenu.PerformClick();
			Assert.Equal(2, CountLines(editor, "245"));
			// Saved, the Arabic field is the 880 of the 245.
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			Assert.Single(rec.GetFields("245"));
			Assert.StartsWith("245-01", ((VarField)rec.GetFirstField("880")).GetSubfield('6').Data);
			Exit(app);
		}
	}
}
