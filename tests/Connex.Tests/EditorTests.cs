/*
 * Exercises the record editor through the program's menus on a new Books workform. It covers
 * clipboard and field commands, find and replace, cancelling changes, field linking, guided-entry
 * dialogs, character pickers, spelling, MARC-8 checks and the CJK entry toolbar, plus the
 * transliteration and romanization routines beneath them. Each UI test finds line boxes by tag
 * with the helpers here, edits them and clicks a menu item. It then reads the editor's boxes or
 * the record rebuilt by GetActiveRecordFromEditor. Dialogs are answered by the handler put in
 * m_DialogAction before the click, and CloseNewestDialog reads and dismisses the messages they
 * raise.
 */
using System;
using System.Drawing;
using System.Linq;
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
			// The active record is cast to MarcRecord, and tests reach its editor and its Modified
			// flag through it.
			return (MarcRecord)app.m_RecordManager.GetActiveRecord();
		}

		private static int FindLine(RecordEditor editor, string sTag)
		{
			// Returns the first line whose tag box holds sTag, or -1. Tests call it again after
			// each insert or move because line numbers shift.
			for (int i = 0; i < editor.FieldCount; i++)
				if (editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sTag)
					return i;
			return -1;
		}

		private static int CountLines(RecordEditor editor, string sTag)
		{
			// Counts the lines with the tag, which shows whether a command added or removed a
			// field.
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
			// Text already made of the transliterated letters is not taken as romanized.
			Assert.False(ArabicScriptTransliteration.IsRomanized("\u0643\u062A\u0627\u0628"));
		}

		[Fact]
		public void AutomaticTransliterationAddsALinkedArabicFieldInAnArabicRecord()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			// Automatic transliteration is switched on directly on the record manager, not through
			// a menu.
			app.m_RecordManager.EnableArabicAutoTransliteration = true;
			RecordEditor editor = Active(app).editor;
			int n245 = FindLine(editor, "245");
			Text(editor, n245).Text = "Kit\u0101b al-\u02BBArab";
			app.EditReformatMenu.PerformClick();
			// Not an Arabic record yet: nothing is added.
			Assert.Equal(1, CountLines(editor, "245"));

			// Setting the fixed-field language to ara is what makes the record Arabic. The label
			// lookup must succeed, and it returns the index through the ref argument.
			int nLang = -1;
			Assert.True(editor.GetFixedFieldIndexByLabel("Lang", ref nLang, true));
			editor.SetFixedField(nLang, "ara");
			app.EditReformatMenu.PerformClick();
			n245 = FindLine(editor, "245");
			// After the reformat, the script form takes the 245's line and the romanized text
			// moves to the line below it.
			Assert.Equal("\u0643\u062A\u0627\u0628 \u0627\u0644\u0639\u0631\u0628", Text(editor, n245).Text);
			Assert.Equal("Kit\u0101b al-\u02BBArab", Text(editor, n245 + 1).Text);
			// Done once: a second reformat finds the pair.
			app.EditReformatMenu.PerformClick();
			Assert.Equal(2, CountLines(editor, "245"));
			// Saved, the Arabic field is the 880 of the 245.
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			// In the record built from the editor, the pair becomes one 245 and an 880 whose $6
			// starts with 245-01, pointing back at it.
			Assert.Single(rec.GetFields("245"));
			Assert.StartsWith("245-01", ((VarField)rec.GetFirstField("880")).GetSubfield('6').Data);
			Exit(app);
		}

		/// <summary>
		/// A line's text box with the caret at nStart and nLength characters selected.
		/// </summary>
		private static MarcTextBox Select(RecordEditor editor, int nLine, int nStart, int nLength)
		{
			// SetSelection takes a start and an end, so the end is nStart + nLength. A length of 0
			// only places the caret.
			editor.SetSelection(RecordEditor.MarcColumn.eFieldContent, nLine, nStart, nStart + nLength);
			return Text(editor, nLine);
		}

		private static string SubfieldA(MarcRecord rec, string sTag)
		{
			VarField vf = (VarField)rec.GetFirstField(sTag);
			// Gives null when the field or its $a is missing, so an assertion fails on the value
			// instead of throwing.
			return (vf == null || vf.GetSubfield('a') == null) ? null : vf.GetSubfield('a').Data;
		}

		/// <summary>
		/// Closes the newest modal dialog (a message over a dialog) and returns its text.
		/// </summary>
		private static string CloseNewestDialog()
		{
			// Walks the open forms from the end, so the last modal form found is taken as the
			// newest; the result is null when no form is modal.
			Form[] forms = OpenForms();
			for (int i = forms.Length - 1; i >= 0; i--)
			{
				if (forms[i].Modal)
				{
					// Mono's message box draws its text, which it keeps in msgbox_text.
					System.Reflection.FieldInfo text = forms[i].GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
					// Where the private field is absent, the form's caption is read instead.
					string sText = (text != null) ? (string)text.GetValue(forms[i]) : forms[i].Text;
					// Setting DialogResult on a modal form closes it.
					forms[i].DialogResult = DialogResult.OK;
					return sText;
				}
			}
			return null;
		}

		[Fact]
		public void TextCutFrom245IsPastedInto500()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Text(editor, FindLine(editor, "245")).Text = "Rivers and lakes";
			// Offsets 7 to 11 of 'Rivers and lakes' hold 'and ', so cutting them leaves 'Rivers
			// lakes'.
			Select(editor, FindLine(editor, "245"), 7, 4);
			app.EditCutCopyPasteCutMenu.PerformClick();
			Assert.Equal("Rivers lakes", Text(editor, FindLine(editor, "245")).Text);
			Select(editor, FindLine(editor, "500"), 0, 0);
			app.EditCutCopyPastePasteMenu.PerformClick();
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			// The four cut characters go into the empty 500, yet its saved $a reads 'and': the
			// trailing space does not reach the saved subfield.
			Assert.Equal("and", SubfieldA(rec, "500"));
			Assert.Equal("Rivers lakes", SubfieldA(rec, "245"));
			// Copy leaves the text.
			Select(editor, FindLine(editor, "245"), 0, 6);
			app.EditCutCopyPasteCopyMenu.PerformClick();
			Assert.Equal("Rivers lakes", Text(editor, FindLine(editor, "245")).Text);
			// Copy puts the six selected characters on the clipboard and changes nothing in the
			// field.
			Assert.Equal("Rivers", Clipboard.GetText());
			Exit(app);
		}

		[Fact]
		public void CopiedFieldsPasteAsFieldsOrAsText()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			int n245 = FindLine(editor, "245");
			Text(editor, n245).Text = "Rivers /\u01C2c Ann Lee.";
			// The first indicator is set to 1, so the copied line shows both indicators, 10, after
			// the tag.
			editor.GetVarControl(RecordEditor.MarcColumn.eInd1, n245).Text = "1";
			Select(editor, n245, 0, 0);
			app.EditCutCopyPasteCopyFieldMenu.PerformClick();
			// Copy Field writes tag, indicators and content as one line ending in CRLF.
			Assert.Equal("245 10 Rivers /\u01C2c Ann Lee.\r\n", Clipboard.GetText());
			Select(editor, FindLine(editor, "500"), 0, 0);
			app.EditCutCopyPastePasteMenu.PerformClick();
			Assert.Equal(2, CountLines(editor, "245"));
			// Pasted with the caret on the 500, the copied line becomes a new 245 field just below
			// it, and the new line is active.
			Assert.Equal(FindLine(editor, "500") + 1, editor.GetActiveRow());
			// Unformatted, the same lines are text of the active field.
			app.EditCutCopyPasteDeleteFieldMenu.PerformClick();
			Assert.Equal(1, CountLines(editor, "245"));
			Select(editor, FindLine(editor, "500"), 0, 0);
			app.EditCutCopyPastePasteUnformattedMenu.PerformClick();
			// Paste Unformatted puts the clipboard line, without its line break, into the 500's
			// content box.
			Assert.Equal("245 10 Rivers /\u01C2c Ann Lee.", Text(editor, FindLine(editor, "500")).Text);
			// As text, the delimiter is a dollar sign.
			Select(editor, FindLine(editor, "245"), 0, 0);
			// Copy As Text takes only the content, without the tag or indicators.
			app.EditCutCopyPasteCopyAsTextMenu.PerformClick();
			Assert.Equal("Rivers /$c Ann Lee.", Clipboard.GetText());
			Exit(app);
		}

		[Fact]
		public void FindAndReplaceWorkThroughTheirDialog()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Text(editor, FindLine(editor, "245")).Text = "Old maps of old towns";
			Text(editor, FindLine(editor, "500")).Text = "Bold print";
			// The caret goes to the first line, so the search starts at the top of the record.
			Select(editor, 0, 0, 0);
			string sMessages = "";
			// The steps run after the timer's tick, so the messages they open are answered too.
			m_DialogAction = dlg => dlg.BeginInvoke((Action)delegate
			{
				FindReplaceDlg find = (FindReplaceDlg)dlg;
				// An empty text is refused.
				m_DialogAction = f => sMessages += CloseNewestDialog();
				ClickButton(find, "Find Next");
				Find(find, "FindText").Text = "old";
				// The first Find Next stops on 'Old', since matching ignores case. The second
				// stops on the 'old' of 'old towns', which Replace then changes.
				ClickButton(find, "Find Next");
				ClickButton(find, "Find Next");
				Find(find, "ReplaceText").Text = "new";
				ClickButton(find, "Replace");
				Assert.Equal("Old maps of new towns", Text(editor, FindLine(editor, "245")).Text);
				// Whole words only: "Bold" is not "old".
				foreach (Control c in find.Controls)
					if (c.Text == "Whole word")
						((CheckBox)c).Checked = true;
				m_DialogAction = f => sMessages += CloseNewestDialog();
				// Replace All now finds only 'Old' in the 245, one occurrence, and writes the
				// lowercase 'new' in its place.
				ClickButton(find, "Replace All");
				// Setting DialogResult closes the dialog and lets the menu click return.
				find.DialogResult = DialogResult.Cancel;
			});
			app.EditFindReplaceMenu.PerformClick();
			Assert.Contains("Enter the text to find", sMessages);
			Assert.Contains("1 occurrence", sMessages);
			Assert.Equal("new maps of new towns", Text(editor, FindLine(editor, "245")).Text);
			// The 500's 'Bold' is untouched because whole-word matching is on.
			Assert.Equal("Bold print", Text(editor, FindLine(editor, "500")).Text);
			Exit(app);
		}

		[Fact]
		public void FieldsAreInsertedDeletedAndMovedAndChangesCancelled()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			// nCount is the workform's field count, the base for the counts below.
			int nCount = editor.FieldCount;
			int n245 = FindLine(editor, "245");
			Select(editor, n245, 0, 0);
			app.EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu.PerformClick();
			// Insert above puts a blank line at the 245's old position and makes it active,
			// pushing the 245 one line down.
			Assert.Equal(n245, editor.GetActiveRow());
			Assert.Equal(n245 + 1, FindLine(editor, "245"));
			// The blank is tagged 246, so the moves below can be followed by tag.
			editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, n245).Text = "246";
			app.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu.PerformClick();
			// Insert below adds a second blank after the 246, and that blank becomes the active
			// line. Deleting it brings the count back to one added line.
			Assert.Equal(nCount + 2, editor.FieldCount);
			Assert.Equal(n245 + 1, editor.GetActiveRow());
			app.EditCutCopyPasteDeleteFieldMenu.PerformClick();
			Assert.Equal(nCount + 1, editor.FieldCount);
			// The 246 moves below the 245 and back.
			Select(editor, n245, 0, 0);
			app.EditCutCopyPasteMoveFieldDownMenu.PerformClick();
			Assert.Equal(n245, FindLine(editor, "245"));
			Assert.Equal(n245 + 1, FindLine(editor, "246"));
			// The active row follows the moved field.
			Assert.Equal(n245 + 1, editor.GetActiveRow());
			app.EditCutCopyPasteMoveFieldUpMenu.PerformClick();
			Assert.Equal(n245, FindLine(editor, "246"));
			Assert.True(Active(app).Modified);
			// Cancel Changes returns the editor to the workform as created. The 246 is gone and
			// the record no longer counts as modified.
			app.EditCutCopyPasteCancelChangesMenu.PerformClick();
			Assert.Equal(-1, FindLine(editor, "246"));
			Assert.False(Active(app).Modified);
			Exit(app);
		}

		[Fact]
		public void FieldEdgesMoveNothingAndTheLastFieldIsEmptiedNotRemoved()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Select(editor, 0, 0, 0);
			string sFirst = editor.GetFieldText(0);
			app.EditCutCopyPasteMoveFieldUpMenu.PerformClick();
			// Moving the first field up, or the last field down, leaves the text in place.
			Assert.Equal(sFirst, editor.GetFieldText(0));
			int nLast = editor.FieldCount - 1;
			string sLast = editor.GetFieldText(nLast);
			Select(editor, nLast, 0, 0);
			app.EditCutCopyPasteMoveFieldDownMenu.PerformClick();
			Assert.Equal(sLast, editor.GetFieldText(nLast));
			app.EditCutCopyPasteDeleteFieldMenu.PerformClick();
			// Deleting the last line lowers the count by one.
			Assert.Equal(nLast, editor.FieldCount);
			while (editor.FieldCount > 1)
				Assert.True(editor.DeleteField(0, true));
			Text(editor, 0).Text = "x";
			// The single remaining line is emptied, not removed. DeleteField still returns true,
			// the count stays 1 and the text is blank, while an index past the end returns false.
			Assert.True(editor.DeleteField(0, true));
			Assert.Equal(1, editor.FieldCount);
			Assert.Equal("", Text(editor, 0).Text);
			Assert.False(editor.DeleteField(1, true));
			Exit(app);
		}

		[Fact]
		public void ControlNumberAreasAndLinks()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			app.EditCutCopyPasteCopyControlNumberMenu.PerformClick();
			// A record not yet saved has the control number NEW.
			Assert.Equal("NEW", Clipboard.GetText());
			// The caret goes from the variable fields to the fixed fields and back.
			Select(editor, 0, 0, 0);
			app.EditNextRecordAreaMenu.PerformClick();
			// GetFocusIndex is -1 while the caret is in the fixed-field area and 0 or more back in
			// the variable fields.
			Assert.Equal(-1, editor.GetFocusIndex());
			Assert.NotNull(editor.GetActiveControl());
			app.EditPreviousRecordAreaMenu.PerformClick();
			Assert.True(editor.GetFocusIndex() >= 0);
			// A 245 and its Arabic script pair, both selected, are linked and unlinked.
			int n245 = FindLine(editor, "245");
			Text(editor, n245).Text = "Kit\u0101b";
			Select(editor, n245, 0, 0);
			app.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu.PerformClick();
			// SetFieldText fills the blank line as a 245 with indicators 1 and 0 and script text,
			// making the romanized and script pair.
			editor.SetFieldText(n245 + 1, "245", "1", "0", "\u0643\u062A\u0627\u0628");
			// With only a caret in one field, linking is not offered.
			Assert.False(Active(app).EditorCanLinkFields);
			Select(editor, n245, 0, 0);
			// These positions count four per line, so n245 * 4 + 3 and (n245 + 1) * 4 + 3 are the
			// same offset on the two lines. The selection therefore spans both fields.
			editor.SelectionStart = n245 * 4 + 3;
			editor.SelectionEnd = (n245 + 1) * 4 + 3;
			Assert.True(Active(app).EditorCanLinkFields);
			app.EditLinkingFieldsLinkFieldsMenu.PerformClick();
			Assert.True(Active(app).EditorCanUnlinkFields);
			// Saved, the Latin field points at its one 880, again after a reformat.
			for (int i = 0; i < 2; i++)
			{
				// The record is rebuilt twice, the second time after a reformat. Both times it
				// holds one 245 with $6 880-01 and one 880 with $6 starting 245-01, so
				// reformatting keeps the link and adds no second 880.
				MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
				Assert.StartsWith("245-01", ((VarField)rec.GetFirstField("880")).GetSubfield('6').Data);
				Assert.Equal("880-01", ((VarField)Assert.Single(rec.GetFields("245"))).GetSubfield('6').Data);
				Assert.Single(rec.GetFields("880"));
				Assert.Null(rec.GetFirstField("500"));
				app.EditReformatMenu.PerformClick();
			}
			Select(editor, FindLine(editor, "245"), 0, 0);
			// With the caret in the 245, Unlink clears the link and the command is no longer
			// offered.
			app.EditLinkingFieldsUnlinkFieldsMenu.PerformClick();
			Assert.False(Active(app).EditorCanUnlinkFields);
			Exit(app);
		}

		private static Control Find(Control parent, string sName)
		{
			// The true argument searches nested controls, so boxes inside panels are found too;
			// the result is null when no control has the name.
			Control[] found = parent.Controls.Find(sName, true);
			return (found.Length > 0) ? found[0] : null;
		}

		[Fact]
		public void A006IsInsertedAndEditedThroughItsDialog()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Select(editor, FindLine(editor, "245"), 0, 0);
			string sTitle = null;
			bool bMapsShown = false;
			m_DialogAction = dlg =>
			{
				sTitle = dlg.Text;
				// Only the maps panel may be shown for the Maps menu item.
				bMapsShown = Find(dlg, "mapsPanel").Visible && !Find(dlg, "booksPanel").Visible;
				Find(dlg, "mapsRelf1TextBox").Text = "a";
				ClickButton(dlg, "OK");
			};
			app.EditGuidedEntryInsert006MapsMenu.PerformClick();
			Assert.True(bMapsShown);
			Assert.Contains("Map", sTitle);
			int n006 = FindLine(editor, "006");
			// The 006 is 18 characters long. It starts with the type code e, has the relief code a
			// typed into mapsRelf1TextBox at position 1, and has a 0 at position 14 that the edit
			// below changes through mapsIndxTextBox.
			Assert.Equal("ea      a     0   ", Text(editor, n006).Text);

			// Edited: the dialog shows the 006 at the caret; a wrong type code disables OK.
			Select(editor, n006, 0, 0);
			bool bOKWithWrongType = true;
			m_DialogAction = dlg =>
			{
				Assert.Equal("a", Find(dlg, "mapsRelf1TextBox").Text);
				Find(dlg, "mapsTypeTextBox").Text = "x";
				// An invalid type code disables OK. The state is read here and asserted after the
				// dialog closes.
				bOKWithWrongType = Find(dlg, "IDOK").Enabled;
				Find(dlg, "mapsTypeTextBox").Text = "f";
				Find(dlg, "mapsIndxTextBox").Text = "1";
				ClickButton(dlg, "OK");
			};
			app.EditGuidedEntryEditMenu.PerformClick();
			Assert.False(bOKWithWrongType);
			// Type f and index 1 replace the first character and position 14, and the saved 006
			// holds the same data.
			Assert.Equal("fa      a     1   ", Text(editor, FindLine(editor, "006")).Text);
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			Assert.Equal("fa      a     1   ", ((FixedField)rec.GetFirstField("006")).Data);

			// Next to a 006 of an unknown type shows no panel and leaves OK off, so its data stays.
			m_DialogAction = dlg => ClickButton(dlg, "OK");
			app.EditGuidedEntryInsert006BooksMenu.PerformClick();
			// Of the two 006 lines, the one the Books item added is picked by its leading a and
			// given the type x.
			MarcTextBox unknown = Enumerable.Range(0, editor.FieldCount).Where(i => editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == "006")
				.Select(i => Text(editor, i)).First(text => text.Text.StartsWith("a"));
			unknown.Text = "x";
			Select(editor, FindLine(editor, "006"), 0, 0);
			bool bOKOnUnknown = true;
			m_DialogAction = dlg =>
			{
				((Button)Find(dlg, "btnNext")).PerformClick();
				bOKOnUnknown = Find(dlg, "IDOK").Enabled;
				ClickButton(dlg, "OK");
				// OK is off here, so the dialog is closed directly.
				dlg.Close();
			};
			app.EditGuidedEntryEditMenu.PerformClick();
			Assert.False(bOKOnUnknown);
			Assert.Equal("x", unknown.Text);
			Exit(app);
		}

		[Fact]
		public void The541And583DialogsInsertTheirFieldsAndRefuseEmptyOrBadDates()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Select(editor, FindLine(editor, "245"), 0, 0);
			string sMessages = "";
			// As in the find test, the steps run later through BeginInvoke, so the swapped handler
			// answers the messages raised by the two refused OK clicks.
			m_DialogAction = dlg => dlg.BeginInvoke((Action)delegate
			{
				InsertNoteFieldDlg note = (InsertNoteFieldDlg)dlg;
				m_DialogAction = f => sMessages += CloseNewestDialog();
				// OK with no subfield filled is refused with a message.
				ClickButton(note, "OK");
				Find(note, "Subfielda").Text = "Gift of Ann Lee";
				Find(note, "Subfieldd").Text = "2024-01";
				m_DialogAction = f => sMessages += CloseNewestDialog();
				ClickButton(note, "OK");
				// A date not in yyyymmdd form is refused, and the dialog stays open.
				Assert.True(note.Visible);
				Find(note, "Subfieldd").Text = "20240105";
				((ComboBox)Find(note, "PrivacyCombo")).SelectedIndex = 2;
				ClickButton(note, "OK");
			});
			app.EditGuidedEntryInsert541Menu.PerformClick();
			Assert.Contains("at least one subfield", sMessages);
			Assert.Contains("yyyymmdd", sMessages);
			int n541 = FindLine(editor, "541");
			Assert.Equal("Gift of Ann Lee \u01C2d 20240105", Text(editor, n541).Text);
			Assert.Equal("1", editor.GetVarControl(RecordEditor.MarcColumn.eInd1, n541).Text);

			m_DialogAction = dlg =>
			{
				Find(dlg, "Subfielda").Text = "Microfilmed";
				Find(dlg, "Subfieldc").Text = "2023";
				ClickButton(dlg, "OK");
			};
			// The 583 takes a four-digit year in $c, and the record keeps both inserted fields.
			app.EditGuidedEntryInsert583Menu.PerformClick();
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			Assert.Equal("2023", ((VarField)rec.GetFirstField("583")).GetSubfield('c').Data);
			Assert.Equal("20240105", ((VarField)rec.GetFirstField("541")).GetSubfield('d').Data);
			Exit(app);
		}

		/// <summary>
		/// Clicks a list's line, as the mouse does.
		/// </summary>
		private static void ClickLine(ListBox list, int nLine)
		{
			list.SelectedIndex = nLine;
			// OnClick is protected, so it is reached by reflection on Control. Setting
			// SelectedIndex alone raises no Click.
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
		}

		private static int LineOf(ListBox list, char ch)
		{
			for (int i = 0; i < list.Items.Count; i++)
				if (list.Items[i].ToString().IndexOf(ch) >= 0)
					return i;
			return -1;
		}

		[Fact]
		public void APickedALACharacterLandsInTheRecordAndTheToolbarBoxWithItsHistory()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Text(editor, FindLine(editor, "245")).Text = "Cafe society";
			// The caret goes after 'Cafe', at offset 4, where the picked character is inserted.
			Select(editor, FindLine(editor, "245"), 4, 0);
			m_DialogAction = dlg =>
			{
				ListBox list = (ListBox)Find(dlg, "CharacterList");
				list.SelectedIndex = LineOf(list, '\u0301');
				ClickButton(dlg, "Insert");
				ClickButton(dlg, "Close");
			};
			app.EditEnterDiacriticsMenu.PerformClick();
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			Assert.Equal("Cafe\u0301 society", SubfieldA(rec, "245"));

			// The quick search toolbar's button inserts into its box and keeps a history.
			app.tsWCSearchQueryBox.Text = "Lodz";
			app.tsWCSearchQueryBox.SelectionStart = 1;
			app.WCQuickTSALAEntryButton.PerformButtonClick();
			// The drop-down is held in a private field and read by reflection; its first item
			// hosts a character list of the same name.
			ToolStripDropDown dropDown = (ToolStripDropDown)typeof(AppDesktop).GetField("m_ALADropDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app);
			ListBox picker = (ListBox)Find(((ToolStripControlHost)dropDown.Items[0]).Control, "CharacterList");
			ClickLine(picker, LineOf(picker, '\u0142'));
			dropDown.Close();
			// With the caret at offset 1 of 'Lodz', the picked character lands after the L.
			Assert.Equal("L\u0142odz", app.tsWCSearchQueryBox.Text);
			// There are three drop-down items. Two are always there, as the count after clearing
			// shows, and one is the history entry for the character just used; clicking that entry
			// inserts it again.
			Assert.Equal(3, app.WCQuickTSALAEntryButton.DropDownItems.Count);
			app.WCQuickTSALAEntryButton.DropDownItems[2].PerformClick();
			Assert.Equal("L\u0142\u0142odz", app.tsWCSearchQueryBox.Text);
			app.clearWCQuickALAHistoryToolStripMenu.PerformClick();
			Assert.Equal(2, app.WCQuickTSALAEntryButton.DropDownItems.Count);
			Exit(app);
		}

		[Fact]
		public void ASpellingCheckReportsAnUnknownWordAndLearnsIt()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Text(editor, FindLine(editor, "245")).Text = "A histroy of rivers and lakes, 2nd edition /\u01C2c by NASA.";
			Text(editor, FindLine(editor, "500")).Text = "Includes an index; see www.example.org.";
			string sMessage = null;
			// The spelling message is read and closed, then the checking dialog is answered Yes.
			// The second check shows that this answer adds the word to the user dictionary.
			m_DialogAction = dlg =>
			{
				sMessage = CloseNewestDialog();
				dlg.DialogResult = DialogResult.Yes;
			};
			app.ToolsCheckSpellingMenu.PerformClick();
			Assert.Contains("histroy", sMessage);
			// These words are not reported: an all-capital word, a word with a digit, and a word
			// inside a web address.
			Assert.DoesNotContain("NASA", sMessage);
			Assert.DoesNotContain("2nd", sMessage);
			Assert.DoesNotContain("example", sMessage);
			// The unknown word is left selected in its field.
			Assert.Equal("histroy", editor.GetActiveControl().SelectedText);
			// Added to the user dictionary, the word is known.
			m_DialogAction = dlg => sMessage = CloseNewestDialog();
			app.ToolsCheckSpellingMenu.PerformClick();
			Assert.Contains("no unknown words", sMessage);
			Exit(app);
		}

		[Fact]
		public void MARC8VerifyShowsWhatMARC8LacksAndCJKConvertsToIt()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			MarcTextBox text245 = Text(editor, FindLine(editor, "245"));
			// A half-width katakana and a full-width letter have MARC-8 forms; Thai has none.
			text245.Text = "Caf\u00E9 \u4E2D\uFF76\uFF21 \u0E01";
			string sMessage = null;
			m_DialogAction = dlg => sMessage = CloseNewestDialog();
			app.EditMARC8CharactersVerifyMenu.PerformClick();
			Assert.Contains("not MARC-8", sMessage);
			// Index 7 is the full-width letter, marked red as not MARC-8, while index 3 is not
			// marked; Clear then removes the marks.
			text245.Select(7, 1);
			Assert.Equal(Color.Red.ToArgb(), text245.SelectionColor.ToArgb());
			text245.Select(3, 1);
			Assert.NotEqual(Color.Red.ToArgb(), text245.SelectionColor.ToArgb());
			app.EditMARC8CharactersClearMenu.PerformClick();
			text245.Select(7, 1);
			Assert.NotEqual(Color.Red.ToArgb(), text245.SelectionColor.ToArgb());

			app.EditMARC8CharactersConvertToMARC8CJKMenu.PerformClick();
			// Conversion replaces the half-width and full-width characters and leaves the Thai one
			// as it was.
			Assert.Equal("Caf\u00E9 \u4E2D\u30ABA \u0E01", text245.Text);
			// An Arabic alif with hamza above is in MARC-8 as it stands (its decomposed form is not).
			text245.Text = text245.Text.Replace(" \u0E01", " \u0623");
			m_DialogAction = dlg => sMessage = CloseNewestDialog();
			app.EditMARC8CharactersVerifyMenu.PerformClick();
			Assert.Contains("Every character", sMessage);
			Exit(app);
		}

		[Fact]
		public void TheCJKToolbarFindsCharactersForACodeAndInsertsThem()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			RecordEditor editor = Active(app).editor;
			Select(editor, FindLine(editor, "245"), 0, 0);
			string sMessage = null;
			m_DialogAction = dlg => sMessage = CloseNewestDialog();
			// Searching with an empty input box gives a message.
			app.CJKEntrySearchButton.PerformClick();
			Assert.Contains("Enter an input code", sMessage);

			// Pinyin and Wade-Giles find the same characters.
			app.CJKInputCombo.Text = "zhong1";
			app.CJKEntrySearchButton.PerformClick();
			int nPinyin = app.ResultsSplitButton.DropDownItems.Count;
			// The pinyin results must include the expected character, and their count is kept to
			// compare with Wade-Giles.
			Assert.Contains(app.ResultsSplitButton.DropDownItems.Cast<ToolStripItem>(), item => item.Text == "\u4E2D");
			app.wadeGilesWGToolStripMenuItem.PerformClick();
			// Choosing Wade-Giles unchecks pinyin, and chung finds as many characters as zhong1
			// did.
			Assert.False(app.pinyinPYToolStripMenuItem.Checked);
			app.CJKInputCombo.Text = "chung";
			app.CJKEntrySearchButton.PerformClick();
			Assert.Equal(nPinyin, app.ResultsSplitButton.DropDownItems.Count);
			// Clicking a result inserts it at the caret, which was put at the start of the 245.
			app.ResultsSplitButton.DropDownItems.Cast<ToolStripItem>().First(item => item.Text == "\u4E2D").PerformClick();
			// Hepburn in katakana, McCune-Reischauer in hangul.
			app.modifiedHepburnHPToolStripMenuItem.PerformClick();
			// The script items are ticked directly, while the romanization items are clicked.
			// Chinese is turned off and katakana on for Hepburn, then katakana off and hangul on
			// for McCune-Reischauer.
			app.chineseCCToolStripMenuItem.Checked = false;
			app.katakanaJKToolStripMenuItem.Checked = true;
			app.CJKInputCombo.Text = "T\u014Dky\u014D";
			app.CJKEntrySearchButton.PerformClick();
			// Clicking the split button's own part inserts a result without opening the list.
			app.ResultsSplitButton.PerformButtonClick();
			app.mcCuneReischauerMRToolStripMenuItem.PerformClick();
			app.katakanaJKToolStripMenuItem.Checked = false;
			app.hangulKHToolStripMenuItem.Checked = true;
			app.CJKInputCombo.Text = "Han'guk";
			app.CJKEntrySearchButton.PerformClick();
			app.ResultsSplitButton.PerformButtonClick();
			Assert.StartsWith("\u4E2D\u30C8\u30FC\u30AD\u30E7\u30FC\uD55C\uAD6D \u01C2b", Text(editor, FindLine(editor, "245")).Text);
			// A code of no syllable finds nothing.
			app.CJKInputCombo.Text = "xq";
			m_DialogAction = dlg => sMessage = CloseNewestDialog();
			app.CJKEntrySearchButton.PerformClick();
			Assert.Contains("No characters", sMessage);
			Exit(app);
		}

		[Fact]
		public void RomanizationsOfTheCJKToolbarFollowTheirRules()
		{
			// Wade-Giles to pinyin: an apostrophe marks the aspirated form (ch'ing to qing, k'o to
			// ke), and hsveh gives xue.
			Assert.Equal("zhi", CJKCharacterLookup.WadeGilesToPinyin("chih"));
			Assert.Equal("qing", CJKCharacterLookup.WadeGilesToPinyin("ch'ing"));
			Assert.Equal("xue", CJKCharacterLookup.WadeGilesToPinyin("hsveh"));
			Assert.Equal("ke", CJKCharacterLookup.WadeGilesToPinyin("k'o"));
			// Hepburn to kana: gakkō, with a doubled consonant and a long vowel, gives four kana.
			// In kon'ya the apostrophe keeps n apart from ya, and xyz, which has no syllables,
			// gives null.
			Assert.Equal("\u304C\u3063\u3053\u3046", CJKCharacterLookup.HepburnToKana("gakk\u014D", false));
			Assert.Equal("\u3053\u3093\u3084", CJKCharacterLookup.HepburnToKana("kon'ya", false));
			Assert.Equal("\u3057\u3083\u3057\u3093", CJKCharacterLookup.HepburnToKana("shashin", false));
			Assert.Null(CJKCharacterLookup.HepburnToKana("xyz", false));
			// McCune-Reischauer to hangul, with marked vowels and the aspirating apostrophe.
			Assert.Equal("\uC11C\uC6B8", CJKCharacterLookup.McCuneReischauerToHangul("s\u014Ful"));
			Assert.Equal("\uCC9C", CJKCharacterLookup.McCuneReischauerToHangul("ch'\u014Fn"));
		}
	}
}
