/*
 * Edits one 18-character 006 string of a catalog record in a Windows Forms dialog that has one
 * panel of boxes for each of eight material types. m_fieldType decides which panel
 * Set006MaterialType shows and which type codes the type box handlers accept. In insert mode that
 * method writes default codes. In edit mode, Prepare006EditDlg finds a 006 in the active record
 * and Populate006EditDlg splits it by fixed offsets into single-character boxes. GetDialogData
 * joins the visible panel back into a string, filling unused positions with spaces. Back and Next
 * write that string into the editor's active item, then move the active item to the neighbouring
 * 006 and refill the dialog. Callers set fieldType, appDesktop and Set006DialogType before
 * Initialize006Variables, Prepare006EditDlg or showing the form.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Globalization;
using UtilityLib;
using CatRecordLib;

namespace Connex
{
	/// <summary>
	/// Summary description for InsertEdit006Dlg.
	/// </summary>
	internal class InsertEdit006Dlg : Form
	{
		/// <summary>
		/// The Help and Cancel buttons have CausesValidation set to false, so clicking them does
		/// not fire the Validating handler of a type box. OK keeps validation, and its DialogResult
		/// closes the dialog.
		/// </summary>
		protected System.Windows.Forms.Button IDHELP;
		protected System.Windows.Forms.Button IDCANCEL;
		protected System.Windows.Forms.Button IDOK;
		/// <summary>
		/// Eight panels, one per material type, stacked on the form. Set006MaterialType hides all
		/// of them and then makes at most one visible.
		/// </summary>
		private System.Windows.Forms.Panel visMatPanel;
		private System.Windows.Forms.Panel soundPanel;
		private System.Windows.Forms.Panel serialsPanel;
		private System.Windows.Forms.Panel scoresPanel;
		private System.Windows.Forms.Panel filesPanel;
		private System.Windows.Forms.Panel mixedPanel;
		private System.Windows.Forms.Panel mapsPanel;
		private System.Windows.Forms.Panel booksPanel;
		/// <summary>
		/// Each LinkLabel opens a help page for one element. Each TextBox holds one character
		/// position of the 006 string, as Populate006EditDlg reads it and GetDialogData writes it.
		/// </summary>
		private System.Windows.Forms.LinkLabel filesGPubLinkLabel;
		private System.Windows.Forms.LinkLabel filesAudnLinkLabel;
		private System.Windows.Forms.TextBox filesTypeTextBox;
		private System.Windows.Forms.TextBox filesFileTextBox;
		private System.Windows.Forms.LinkLabel filesFileLinkLabel;
		private System.Windows.Forms.LinkLabel filesTypeLinkLabel;
		private System.Windows.Forms.TextBox filesAudnTextBox;
		private System.Windows.Forms.TextBox filesGPubTextBox;
		private System.Windows.Forms.LinkLabel visMatFormLinkLabel;
		private System.Windows.Forms.LinkLabel visMatAudnLinkLabel;
		private System.Windows.Forms.LinkLabel visMatTimeLinkLabel;
		private System.Windows.Forms.TextBox visMatTypeTextBox;
		private System.Windows.Forms.TextBox visMatTMatTextBox;
		private System.Windows.Forms.LinkLabel visMatTMatLinkLabel;
		private System.Windows.Forms.TextBox visMatGPubTextBox;
		private System.Windows.Forms.TextBox visMatTechTextBox;
		private System.Windows.Forms.LinkLabel visMatGPubLinkLabel;
		private System.Windows.Forms.LinkLabel visMatTypeLinkLabel;
		private System.Windows.Forms.LinkLabel visMatTechLinkLabel;
		private System.Windows.Forms.TextBox visMatAudnTextBox;
		private System.Windows.Forms.TextBox visMatFormTextBox;
		/// <summary>
		/// Numbered boxes such as soundAccM1 to soundAccm6 or soundLTxt1 and soundLTxt2 hold
		/// consecutive positions of one element, one character each.
		/// </summary>
		private System.Windows.Forms.TextBox soundLTxt2TextBox;
		private System.Windows.Forms.TextBox soundAccm6TextBox;
		private System.Windows.Forms.TextBox soundAccm5TextBox;
		private System.Windows.Forms.TextBox soundAccm4TextBox;
		private System.Windows.Forms.TextBox soundAccm3TextBox;
		private System.Windows.Forms.TextBox soundAccm2TextBox;
		private System.Windows.Forms.LinkLabel soundFormLinkLabel;
		private System.Windows.Forms.LinkLabel soundFMusLinkLabel;
		private System.Windows.Forms.LinkLabel soundCompLinkLabel;
		private System.Windows.Forms.TextBox soundTypeTextBox;
		private System.Windows.Forms.TextBox soundAccM1TextBox;
		private System.Windows.Forms.LinkLabel soundAccMLinkLabel;
		private System.Windows.Forms.TextBox soundAudnTextBox;
		private System.Windows.Forms.TextBox soundLTxt1TextBox;
		private System.Windows.Forms.LinkLabel soundAudnLinkLabel;
		private System.Windows.Forms.LinkLabel soundTypeLinkLabel;
		private System.Windows.Forms.LinkLabel soundLTxtLinkLabel;
		private System.Windows.Forms.TextBox soundFMusTextBox;
		private System.Windows.Forms.TextBox soundFormTextBox;
		private System.Windows.Forms.LinkLabel serialsSLLinkLabel;
		private System.Windows.Forms.LinkLabel serialsAlphLinkLabel;
		private System.Windows.Forms.LinkLabel serialsOrigLinkLabel;
		private System.Windows.Forms.LinkLabel serialsSrTpLinkLabel;
		private System.Windows.Forms.LinkLabel serialsEntWLinkLabel;
		private System.Windows.Forms.LinkLabel serialsReglLinkLabel;
		private System.Windows.Forms.LinkLabel serialsConfLinkLabel;
		private System.Windows.Forms.LinkLabel serialsFreqLinkLabel;
		private System.Windows.Forms.LinkLabel serialsContLinkLabel;
		private System.Windows.Forms.LinkLabel serialsISSNLinkLabel;
		private System.Windows.Forms.LinkLabel serialsTypeLinkLabel;
		private System.Windows.Forms.LinkLabel serialsGPubLinkLabel;
		private System.Windows.Forms.TextBox serialsSLTextBox;
		private System.Windows.Forms.TextBox serialsAlphTextBox;
		private System.Windows.Forms.TextBox serialsOrigTextBox;
		private System.Windows.Forms.TextBox serialsSrTpTextBox;
		private System.Windows.Forms.TextBox serialsTypeTextBox;
		private System.Windows.Forms.TextBox serialsCont1TextBox;
		private System.Windows.Forms.TextBox serialsFreqTextBox;
		private System.Windows.Forms.TextBox serialsISSNTextBox;
		private System.Windows.Forms.TextBox serialsGPubTextBox;
		private System.Windows.Forms.TextBox serialsConfTextBox;
		private System.Windows.Forms.TextBox serialsCont2TextBox;
		private System.Windows.Forms.TextBox serialsCont3TextBox;
		private System.Windows.Forms.TextBox serialsReglTextBox;
		private System.Windows.Forms.TextBox serialsEntWTextBox;
		private System.Windows.Forms.TextBox scoresLTxt2TextBox;
		private System.Windows.Forms.TextBox scoresAccM6TextBox;
		private System.Windows.Forms.TextBox scoresAccM5TextBox;
		private System.Windows.Forms.TextBox scoresAccM4TextBox;
		private System.Windows.Forms.TextBox scoresAccM3TextBox;
		private System.Windows.Forms.TextBox scoresAccM2TextBox;
		private System.Windows.Forms.LinkLabel scoresFormLinkLabel;
		private System.Windows.Forms.LinkLabel scoresFMusLinkLabel;
		private System.Windows.Forms.LinkLabel scoresCompLinkLabel;
		private System.Windows.Forms.TextBox scoresTypeTextBox;
		private System.Windows.Forms.TextBox scoresAccM1TextBox;
		private System.Windows.Forms.LinkLabel scoresAccMLinkLabel;
		private System.Windows.Forms.TextBox scoresAudnTextBox;
		private System.Windows.Forms.TextBox scoresLTxt1TextBox;
		private System.Windows.Forms.LinkLabel scoresAudnLinkLabel;
		private System.Windows.Forms.LinkLabel scoresTypeLinkLabel;
		private System.Windows.Forms.LinkLabel scoresLTxtLinkLabel;
		private System.Windows.Forms.TextBox scoresFMusTextBox;
		private System.Windows.Forms.TextBox scoresFormTextBox;
		private System.Windows.Forms.LinkLabel mixedFormLinkLabel;
		private System.Windows.Forms.TextBox mixedTypeTextBox;
		private System.Windows.Forms.LinkLabel mixedTypeLinkLabel;
		private System.Windows.Forms.TextBox mixedFormTextBox;
		private System.Windows.Forms.LinkLabel mapsGPubLinkLabel;
		private System.Windows.Forms.LinkLabel mapsProjLinkLabel;
		private System.Windows.Forms.LinkLabel mapsSpFmLinkLabel;
		private System.Windows.Forms.LinkLabel mapsRelfLinkLabel;
		private System.Windows.Forms.TextBox mapsTypeTextBox;
		private System.Windows.Forms.TextBox mapsFormTextBox;
		private System.Windows.Forms.LinkLabel mapsFormLinkLabel;
		private System.Windows.Forms.TextBox mapsRelf1TextBox;
		private System.Windows.Forms.TextBox mapsRelf2TextBox;
		private System.Windows.Forms.TextBox mapsCrTpTextBox;
		private System.Windows.Forms.TextBox mapsIndxTextBox;
		private System.Windows.Forms.LinkLabel mapsCrTpLinkLabel;
		private System.Windows.Forms.TextBox mapsSpFm1TextBox;
		private System.Windows.Forms.TextBox mapsRelf3TextBox;
		private System.Windows.Forms.LinkLabel mapsTypeLinkLabel;
		private System.Windows.Forms.TextBox mapsRelf4TextBox;
		private System.Windows.Forms.LinkLabel mapsIndxLinkLabel;
		private System.Windows.Forms.TextBox mapsSpFm2TextBox;
		private System.Windows.Forms.TextBox mapsGPubTextBox;
		/// <summary>
		/// The four books Cont boxes cover offsets 7 to 10, and the four Ills boxes cover offsets 1
		/// to 4.
		/// </summary>
		private System.Windows.Forms.TextBox booksCont4TextBox;
		private System.Windows.Forms.LinkLabel booksGPubLinkLabel;
		private System.Windows.Forms.LinkLabel booksAudnLinkLabel;
		private System.Windows.Forms.LinkLabel booksIndxLinkLabel;
		private System.Windows.Forms.TextBox booksBiogTextBox;
		private System.Windows.Forms.LinkLabel booksIllsLinkLabel;
		private System.Windows.Forms.TextBox booksTypeTextBox;
		private System.Windows.Forms.TextBox booksConfTextBox;
		private System.Windows.Forms.LinkLabel booksConfLinkLabel;
		private System.Windows.Forms.TextBox booksIlls1TextBox;
		private System.Windows.Forms.LinkLabel booksLitFLinkLabel;
		private System.Windows.Forms.TextBox booksIlls2TextBox;
		private System.Windows.Forms.TextBox booksCont3TextBox;
		private System.Windows.Forms.TextBox booksFormTextBox;
		private System.Windows.Forms.LinkLabel booksContLinkLabel;
		private System.Windows.Forms.TextBox booksFestTextBox;
		private System.Windows.Forms.LinkLabel booksBiogLinkLabel;
		private System.Windows.Forms.LinkLabel booksFormLinkLabel;
		private System.Windows.Forms.TextBox booksIndxTextBox;
		private System.Windows.Forms.TextBox booksCont1TextBox;
		private System.Windows.Forms.TextBox booksIlls3TextBox;
		private System.Windows.Forms.LinkLabel booksTypeLinkLabel;
		private System.Windows.Forms.TextBox booksIlls4TextBox;
		private System.Windows.Forms.LinkLabel booksFestLinkLabel;
		private System.Windows.Forms.TextBox booksLitFTextBox;
		private System.Windows.Forms.TextBox booksAudnTextBox;
		private System.Windows.Forms.TextBox booksCont2TextBox;
		private System.Windows.Forms.TextBox booksGPubTextBox;
		/// <summary>
		/// The three Time boxes hold offsets 1, 2 and 3 of a visual materials field; in insert mode
		/// each starts as ∎.
		/// </summary>
		private System.Windows.Forms.TextBox visMatTime1TextBox;
		private System.Windows.Forms.TextBox visMatTime2TextBox;
		private System.Windows.Forms.TextBox visMatTime3TextBox;
		private System.Windows.Forms.TextBox soundComp1TextBox;
		private System.Windows.Forms.TextBox scoresComp1TextBox;
		private System.Windows.Forms.TextBox scoresComp2TextBox;
		private System.Windows.Forms.TextBox soundComp2TextBox;
		/// <summary>
		/// Back and Next are shown only in edit mode. Prepare006EditDlg enables them when the
		/// record has more than one 006.
		/// </summary>
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.TextBox mapsProj1TextBox;
		private System.Windows.Forms.TextBox mapsProj2TextBox;
		/// <summary>
		/// Marks a type box whose text fails ValidateMediaType. The same handlers also clear the
		/// mark.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.LinkLabel scoresPartLinkLabel;
		private System.Windows.Forms.TextBox scoresPartTextBox;
		private System.Windows.Forms.TextBox scoresTrArTextBox;
		private System.Windows.Forms.LinkLabel scoresTrArLinkLabel;
		private System.Windows.Forms.LinkLabel soundTrArlinkLabel;
		private System.Windows.Forms.TextBox soundPartTextBox;
		private System.Windows.Forms.LinkLabel soundPartLinkLabel;
		private System.Windows.Forms.TextBox soundTrArTextBox;
		/// <summary>
		/// The files Form box maps to offset 6, the same offset as the Form box on every other
		/// panel.
		/// </summary>
		private System.Windows.Forms.TextBox filesFormTextBox;
		private System.Windows.Forms.LinkLabel filesFormLinkLabel;
		private System.Windows.Forms.TextBox serialsFormTextBox;
		private System.Windows.Forms.LinkLabel serialsFormLinkLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Must be set before Prepare006EditDlg runs or the Back and Next buttons are used, since
		/// they read the active record through it.
		/// </summary>
		public AppDesktop appDesktop
		{
			// There is no getter, so the record manager is reached only through m_appDesktop
			// inside the class.
			set { m_appDesktop = value; }
		}
		/// <summary>
		/// Decides which panel is shown and which type codes are accepted; it must be set before
		/// the dialog loads.
		/// </summary>
		public Utility.RecordMediaType fieldType
		{
			// Returns the current panel's type. Set006MaterialType and Clear006PanelIfUnknown
			// overwrite it, so after Back or Next it may differ from the value the caller set.
			get { return m_fieldType; }
			// Setting it after the dialog has loaded changes only what ValidateMediaType and
			// GetDialogData use. Panels change only when Set006MaterialType runs again.
			set { m_fieldType = value; }
		}
		/// <summary>
		/// True only when OK was clicked. Callers read it after the dialog closes to decide whether
		/// to take GetDialogData.
		/// </summary>
		public bool bOKClicked
		{
			get { return m_bOKClicked; }
		}

		/// <summary>
		/// Stays null until appDesktop is set. Prepare006EditDlg in edit mode, Count006InRecord and
		/// both navigation buttons use it without a null check.
		/// </summary>
		private AppDesktop m_appDesktop;
		/// <summary>
		/// Starts false and is set only by IDOK_Click.
		/// </summary>
		private bool m_bOKClicked;
		private Utility.RecordMediaType m_fieldType;
		/// <summary>
		/// Defaults to false, so a dialog whose type is never set through Set006DialogType behaves
		/// as an edit dialog: no defaults are written and Back and Next are shown.
		/// </summary>
		private bool m_bInsertDlg;
		/// <summary>
		/// Shared by all instances of the dialog and taken from AppDesktop.m_ci in every
		/// constructor.
		/// </summary>
		private static CultureInfo CI = null;
		/// <summary>
		/// Static and null until Load or Initialize006Variables creates it. Set006MaterialType and
		/// the failing branch of both type box handlers call GetString on it, so it must exist
		/// before they run.
		/// </summary>
		private static ResourceManager m_MessageStringsResourceMgr = null;
		/// <summary>
		/// Length of the 006 data handled here: offsets 0 to 17. GetDialogData builds exactly this
		/// many characters for every material type, as long as each box holds at most one
		/// character.
		/// </summary>
		private static int FIELD_LENGTH = 18;
		/// <summary>
		/// Separates the editor index from the rest of each entry returned by EditorGet006Fields.
		/// </summary>
		private string m_s006SCDelimiter = ":";

		/// <summary>
		/// Only builds the controls and sets the sentinel type. Panel selection waits for Load or
		/// Initialize006Variables, because fieldType is usually set after construction.
		/// </summary>
		public InsertEdit006Dlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// 0xFFFFFFFF is outside the int range, so the cast needs unchecked and yields -1.
			// Unless fieldType is set before the dialog loads, this value reaches the switches
			// below. If no member has that value, no panel is shown, focus goes to OK and
			// GetDialogData returns an empty string.
			m_fieldType = (Utility.RecordMediaType)unchecked((int)0xFFFFFFFF);
			// Every GetString call in this class passes CI, so message strings follow the
			// application's culture rather than the thread's.
			CI = AppDesktop.m_ci;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose. Only then are managed components released;
			// that includes errorProvider1, which was created inside this container.
			if( disposing )
			{
				if (components != null) 
				{
					// Disposes the components the designer placed in the container.
					components.Dispose();
				}
			}
			// The base Form disposes the child controls and the window handle.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertEdit006Dlg));
			this.IDHELP = new System.Windows.Forms.Button();
			this.IDCANCEL = new System.Windows.Forms.Button();
			this.IDOK = new System.Windows.Forms.Button();
			this.visMatPanel = new System.Windows.Forms.Panel();
			this.visMatTime3TextBox = new System.Windows.Forms.TextBox();
			this.visMatTime2TextBox = new System.Windows.Forms.TextBox();
			this.visMatFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatAudnLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatTimeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatTypeTextBox = new System.Windows.Forms.TextBox();
			this.visMatTMatTextBox = new System.Windows.Forms.TextBox();
			this.visMatTMatLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatTime1TextBox = new System.Windows.Forms.TextBox();
			this.visMatGPubTextBox = new System.Windows.Forms.TextBox();
			this.visMatTechTextBox = new System.Windows.Forms.TextBox();
			this.visMatGPubLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatTechLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatAudnTextBox = new System.Windows.Forms.TextBox();
			this.visMatFormTextBox = new System.Windows.Forms.TextBox();
			this.soundPanel = new System.Windows.Forms.Panel();
			this.soundTrArTextBox = new System.Windows.Forms.TextBox();
			this.soundTrArlinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundPartTextBox = new System.Windows.Forms.TextBox();
			this.soundPartLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundComp2TextBox = new System.Windows.Forms.TextBox();
			this.soundLTxt2TextBox = new System.Windows.Forms.TextBox();
			this.soundAccm6TextBox = new System.Windows.Forms.TextBox();
			this.soundAccm5TextBox = new System.Windows.Forms.TextBox();
			this.soundAccm4TextBox = new System.Windows.Forms.TextBox();
			this.soundAccm3TextBox = new System.Windows.Forms.TextBox();
			this.soundAccm2TextBox = new System.Windows.Forms.TextBox();
			this.soundFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundFMusLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundCompLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundTypeTextBox = new System.Windows.Forms.TextBox();
			this.soundAccM1TextBox = new System.Windows.Forms.TextBox();
			this.soundAccMLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundComp1TextBox = new System.Windows.Forms.TextBox();
			this.soundAudnTextBox = new System.Windows.Forms.TextBox();
			this.soundLTxt1TextBox = new System.Windows.Forms.TextBox();
			this.soundAudnLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundLTxtLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundFMusTextBox = new System.Windows.Forms.TextBox();
			this.soundFormTextBox = new System.Windows.Forms.TextBox();
			this.serialsPanel = new System.Windows.Forms.Panel();
			this.serialsOrigTextBox = new System.Windows.Forms.TextBox();
			this.serialsOrigLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsSrTpTextBox = new System.Windows.Forms.TextBox();
			this.serialsSrTpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsEntWLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsReglLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsConfLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsFreqLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsTypeTextBox = new System.Windows.Forms.TextBox();
			this.serialsCont1TextBox = new System.Windows.Forms.TextBox();
			this.serialsContLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsFreqTextBox = new System.Windows.Forms.TextBox();
			this.serialsISSNTextBox = new System.Windows.Forms.TextBox();
			this.serialsGPubTextBox = new System.Windows.Forms.TextBox();
			this.serialsISSNLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsConfTextBox = new System.Windows.Forms.TextBox();
			this.serialsCont2TextBox = new System.Windows.Forms.TextBox();
			this.serialsTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsCont3TextBox = new System.Windows.Forms.TextBox();
			this.serialsGPubLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsReglTextBox = new System.Windows.Forms.TextBox();
			this.serialsEntWTextBox = new System.Windows.Forms.TextBox();
			this.scoresPanel = new System.Windows.Forms.Panel();
			this.serialsSLTextBox = new System.Windows.Forms.TextBox();
			this.serialsSLLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresTrArTextBox = new System.Windows.Forms.TextBox();
			this.scoresTrArLinkLabel = new System.Windows.Forms.LinkLabel();
			this.serialsAlphTextBox = new System.Windows.Forms.TextBox();
			this.serialsAlphLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresPartTextBox = new System.Windows.Forms.TextBox();
			this.scoresPartLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresComp2TextBox = new System.Windows.Forms.TextBox();
			this.scoresLTxt2TextBox = new System.Windows.Forms.TextBox();
			this.scoresAccM6TextBox = new System.Windows.Forms.TextBox();
			this.scoresAccM5TextBox = new System.Windows.Forms.TextBox();
			this.scoresAccM4TextBox = new System.Windows.Forms.TextBox();
			this.scoresAccM3TextBox = new System.Windows.Forms.TextBox();
			this.scoresAccM2TextBox = new System.Windows.Forms.TextBox();
			this.scoresFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresFMusLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresCompLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresTypeTextBox = new System.Windows.Forms.TextBox();
			this.scoresAccM1TextBox = new System.Windows.Forms.TextBox();
			this.scoresAccMLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresComp1TextBox = new System.Windows.Forms.TextBox();
			this.scoresAudnTextBox = new System.Windows.Forms.TextBox();
			this.scoresLTxt1TextBox = new System.Windows.Forms.TextBox();
			this.scoresAudnLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresLTxtLinkLabel = new System.Windows.Forms.LinkLabel();
			this.scoresFMusTextBox = new System.Windows.Forms.TextBox();
			this.scoresFormTextBox = new System.Windows.Forms.TextBox();
			this.booksPanel = new System.Windows.Forms.Panel();
			this.booksCont4TextBox = new System.Windows.Forms.TextBox();
			this.booksGPubLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksAudnLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksIndxLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksBiogTextBox = new System.Windows.Forms.TextBox();
			this.booksIllsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksTypeTextBox = new System.Windows.Forms.TextBox();
			this.booksConfTextBox = new System.Windows.Forms.TextBox();
			this.booksConfLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksIlls1TextBox = new System.Windows.Forms.TextBox();
			this.booksLitFLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksIlls2TextBox = new System.Windows.Forms.TextBox();
			this.booksCont3TextBox = new System.Windows.Forms.TextBox();
			this.booksFormTextBox = new System.Windows.Forms.TextBox();
			this.booksContLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksFestTextBox = new System.Windows.Forms.TextBox();
			this.booksBiogLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksIndxTextBox = new System.Windows.Forms.TextBox();
			this.booksCont1TextBox = new System.Windows.Forms.TextBox();
			this.booksIlls3TextBox = new System.Windows.Forms.TextBox();
			this.booksTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksIlls4TextBox = new System.Windows.Forms.TextBox();
			this.booksFestLinkLabel = new System.Windows.Forms.LinkLabel();
			this.booksLitFTextBox = new System.Windows.Forms.TextBox();
			this.booksAudnTextBox = new System.Windows.Forms.TextBox();
			this.booksCont2TextBox = new System.Windows.Forms.TextBox();
			this.booksGPubTextBox = new System.Windows.Forms.TextBox();
			this.filesPanel = new System.Windows.Forms.Panel();
			this.filesFormTextBox = new System.Windows.Forms.TextBox();
			this.filesFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.filesGPubLinkLabel = new System.Windows.Forms.LinkLabel();
			this.filesAudnLinkLabel = new System.Windows.Forms.LinkLabel();
			this.filesTypeTextBox = new System.Windows.Forms.TextBox();
			this.filesFileTextBox = new System.Windows.Forms.TextBox();
			this.filesFileLinkLabel = new System.Windows.Forms.LinkLabel();
			this.filesTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.filesAudnTextBox = new System.Windows.Forms.TextBox();
			this.filesGPubTextBox = new System.Windows.Forms.TextBox();
			this.mixedPanel = new System.Windows.Forms.Panel();
			this.mixedFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mixedTypeTextBox = new System.Windows.Forms.TextBox();
			this.mixedTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mixedFormTextBox = new System.Windows.Forms.TextBox();
			this.mapsPanel = new System.Windows.Forms.Panel();
			this.mapsProj2TextBox = new System.Windows.Forms.TextBox();
			this.mapsGPubLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsProjLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsSpFmLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsRelfLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsTypeTextBox = new System.Windows.Forms.TextBox();
			this.mapsFormTextBox = new System.Windows.Forms.TextBox();
			this.mapsFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsRelf1TextBox = new System.Windows.Forms.TextBox();
			this.mapsRelf2TextBox = new System.Windows.Forms.TextBox();
			this.mapsCrTpTextBox = new System.Windows.Forms.TextBox();
			this.mapsIndxTextBox = new System.Windows.Forms.TextBox();
			this.mapsCrTpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsSpFm1TextBox = new System.Windows.Forms.TextBox();
			this.mapsRelf3TextBox = new System.Windows.Forms.TextBox();
			this.mapsTypeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsRelf4TextBox = new System.Windows.Forms.TextBox();
			this.mapsIndxLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mapsSpFm2TextBox = new System.Windows.Forms.TextBox();
			this.mapsProj1TextBox = new System.Windows.Forms.TextBox();
			this.mapsGPubTextBox = new System.Windows.Forms.TextBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.serialsFormTextBox = new System.Windows.Forms.TextBox();
			this.serialsFormLinkLabel = new System.Windows.Forms.LinkLabel();
			this.visMatPanel.SuspendLayout();
			this.soundPanel.SuspendLayout();
			this.serialsPanel.SuspendLayout();
			this.scoresPanel.SuspendLayout();
			this.booksPanel.SuspendLayout();
			this.filesPanel.SuspendLayout();
			this.mixedPanel.SuspendLayout();
			this.mapsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// IDHELP
			// 
			resources.ApplyResources(this.IDHELP, "IDHELP");
			this.IDHELP.CausesValidation = false;
			this.IDHELP.Cursor = System.Windows.Forms.Cursors.Default;
			this.IDHELP.Name = "IDHELP";
			this.IDHELP.Click += new System.EventHandler(this.IDHELP_Click);
			// 
			// IDCANCEL
			// 
			resources.ApplyResources(this.IDCANCEL, "IDCANCEL");
			this.IDCANCEL.CausesValidation = false;
			this.IDCANCEL.Cursor = System.Windows.Forms.Cursors.Default;
			this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.IDCANCEL.Name = "IDCANCEL";
			// 
			// IDOK
			// 
			resources.ApplyResources(this.IDOK, "IDOK");
			this.IDOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.IDOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.IDOK.Name = "IDOK";
			this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
			// 
			// visMatPanel
			// 
			this.visMatPanel.Controls.Add(this.visMatTime3TextBox);
			this.visMatPanel.Controls.Add(this.visMatTime2TextBox);
			this.visMatPanel.Controls.Add(this.visMatFormLinkLabel);
			this.visMatPanel.Controls.Add(this.visMatAudnLinkLabel);
			this.visMatPanel.Controls.Add(this.visMatTimeLinkLabel);
			this.visMatPanel.Controls.Add(this.visMatTypeTextBox);
			this.visMatPanel.Controls.Add(this.visMatTMatTextBox);
			this.visMatPanel.Controls.Add(this.visMatTMatLinkLabel);
			this.visMatPanel.Controls.Add(this.visMatTime1TextBox);
			this.visMatPanel.Controls.Add(this.visMatGPubTextBox);
			this.visMatPanel.Controls.Add(this.visMatTechTextBox);
			this.visMatPanel.Controls.Add(this.visMatGPubLinkLabel);
			this.visMatPanel.Controls.Add(this.visMatTypeLinkLabel);
			this.visMatPanel.Controls.Add(this.visMatTechLinkLabel);
			this.visMatPanel.Controls.Add(this.visMatAudnTextBox);
			this.visMatPanel.Controls.Add(this.visMatFormTextBox);
			resources.ApplyResources(this.visMatPanel, "visMatPanel");
			this.visMatPanel.Name = "visMatPanel";
			// 
			// visMatTime3TextBox
			// 
			resources.ApplyResources(this.visMatTime3TextBox, "visMatTime3TextBox");
			this.visMatTime3TextBox.Name = "visMatTime3TextBox";
			// 
			// visMatTime2TextBox
			// 
			resources.ApplyResources(this.visMatTime2TextBox, "visMatTime2TextBox");
			this.visMatTime2TextBox.Name = "visMatTime2TextBox";
			// 
			// visMatFormLinkLabel
			// 
			resources.ApplyResources(this.visMatFormLinkLabel, "visMatFormLinkLabel");
			this.visMatFormLinkLabel.Name = "visMatFormLinkLabel";
			this.visMatFormLinkLabel.TabStop = true;
			this.visMatFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visMatFormLinkLabel_LinkClicked);
			// 
			// visMatAudnLinkLabel
			// 
			resources.ApplyResources(this.visMatAudnLinkLabel, "visMatAudnLinkLabel");
			this.visMatAudnLinkLabel.Name = "visMatAudnLinkLabel";
			this.visMatAudnLinkLabel.TabStop = true;
			this.visMatAudnLinkLabel.UseCompatibleTextRendering = true;
			this.visMatAudnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visMatAudnLinkLabel_LinkClicked);
			// 
			// visMatTimeLinkLabel
			// 
			resources.ApplyResources(this.visMatTimeLinkLabel, "visMatTimeLinkLabel");
			this.visMatTimeLinkLabel.Name = "visMatTimeLinkLabel";
			this.visMatTimeLinkLabel.TabStop = true;
			this.visMatTimeLinkLabel.UseCompatibleTextRendering = true;
			this.visMatTimeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visMatTimeLinkLabel_LinkClicked);
			// 
			// visMatTypeTextBox
			// 
			resources.ApplyResources(this.visMatTypeTextBox, "visMatTypeTextBox");
			this.visMatTypeTextBox.Name = "visMatTypeTextBox";
			this.visMatTypeTextBox.Tag = false;
			this.visMatTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.visMatTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// visMatTMatTextBox
			// 
			resources.ApplyResources(this.visMatTMatTextBox, "visMatTMatTextBox");
			this.visMatTMatTextBox.Name = "visMatTMatTextBox";
			// 
			// visMatTMatLinkLabel
			// 
			resources.ApplyResources(this.visMatTMatLinkLabel, "visMatTMatLinkLabel");
			this.visMatTMatLinkLabel.Name = "visMatTMatLinkLabel";
			this.visMatTMatLinkLabel.TabStop = true;
			this.visMatTMatLinkLabel.UseCompatibleTextRendering = true;
			this.visMatTMatLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visMatTMatLinkLabel_LinkClicked);
			// 
			// visMatTime1TextBox
			// 
			resources.ApplyResources(this.visMatTime1TextBox, "visMatTime1TextBox");
			this.visMatTime1TextBox.Name = "visMatTime1TextBox";
			// 
			// visMatGPubTextBox
			// 
			resources.ApplyResources(this.visMatGPubTextBox, "visMatGPubTextBox");
			this.visMatGPubTextBox.Name = "visMatGPubTextBox";
			// 
			// visMatTechTextBox
			// 
			resources.ApplyResources(this.visMatTechTextBox, "visMatTechTextBox");
			this.visMatTechTextBox.Name = "visMatTechTextBox";
			// 
			// visMatGPubLinkLabel
			// 
			resources.ApplyResources(this.visMatGPubLinkLabel, "visMatGPubLinkLabel");
			this.visMatGPubLinkLabel.Name = "visMatGPubLinkLabel";
			this.visMatGPubLinkLabel.TabStop = true;
			this.visMatGPubLinkLabel.UseCompatibleTextRendering = true;
			this.visMatGPubLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visMatGPubLinkLabel_LinkClicked);
			// 
			// visMatTypeLinkLabel
			// 
			resources.ApplyResources(this.visMatTypeLinkLabel, "visMatTypeLinkLabel");
			this.visMatTypeLinkLabel.Name = "visMatTypeLinkLabel";
			this.visMatTypeLinkLabel.TabStop = true;
			this.visMatTypeLinkLabel.UseCompatibleTextRendering = true;
			this.visMatTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visMatTypeLinkLabel_LinkClicked);
			// 
			// visMatTechLinkLabel
			// 
			resources.ApplyResources(this.visMatTechLinkLabel, "visMatTechLinkLabel");
			this.visMatTechLinkLabel.Name = "visMatTechLinkLabel";
			this.visMatTechLinkLabel.TabStop = true;
			this.visMatTechLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visMatTechLinkLabel_LinkClicked);
			// 
			// visMatAudnTextBox
			// 
			resources.ApplyResources(this.visMatAudnTextBox, "visMatAudnTextBox");
			this.visMatAudnTextBox.Name = "visMatAudnTextBox";
			// 
			// visMatFormTextBox
			// 
			resources.ApplyResources(this.visMatFormTextBox, "visMatFormTextBox");
			this.visMatFormTextBox.Name = "visMatFormTextBox";
			// 
			// soundPanel
			// 
			this.soundPanel.Controls.Add(this.soundTrArTextBox);
			this.soundPanel.Controls.Add(this.soundTrArlinkLabel);
			this.soundPanel.Controls.Add(this.soundPartTextBox);
			this.soundPanel.Controls.Add(this.soundPartLinkLabel);
			this.soundPanel.Controls.Add(this.soundComp2TextBox);
			this.soundPanel.Controls.Add(this.soundLTxt2TextBox);
			this.soundPanel.Controls.Add(this.soundAccm6TextBox);
			this.soundPanel.Controls.Add(this.soundAccm5TextBox);
			this.soundPanel.Controls.Add(this.soundAccm4TextBox);
			this.soundPanel.Controls.Add(this.soundAccm3TextBox);
			this.soundPanel.Controls.Add(this.soundAccm2TextBox);
			this.soundPanel.Controls.Add(this.soundFormLinkLabel);
			this.soundPanel.Controls.Add(this.soundFMusLinkLabel);
			this.soundPanel.Controls.Add(this.soundCompLinkLabel);
			this.soundPanel.Controls.Add(this.soundTypeTextBox);
			this.soundPanel.Controls.Add(this.soundAccM1TextBox);
			this.soundPanel.Controls.Add(this.soundAccMLinkLabel);
			this.soundPanel.Controls.Add(this.soundComp1TextBox);
			this.soundPanel.Controls.Add(this.soundAudnTextBox);
			this.soundPanel.Controls.Add(this.soundLTxt1TextBox);
			this.soundPanel.Controls.Add(this.soundAudnLinkLabel);
			this.soundPanel.Controls.Add(this.soundTypeLinkLabel);
			this.soundPanel.Controls.Add(this.soundLTxtLinkLabel);
			this.soundPanel.Controls.Add(this.soundFMusTextBox);
			this.soundPanel.Controls.Add(this.soundFormTextBox);
			resources.ApplyResources(this.soundPanel, "soundPanel");
			this.soundPanel.Name = "soundPanel";
			// 
			// soundTrArTextBox
			// 
			resources.ApplyResources(this.soundTrArTextBox, "soundTrArTextBox");
			this.soundTrArTextBox.Name = "soundTrArTextBox";
			// 
			// soundTrArlinkLabel
			// 
			resources.ApplyResources(this.soundTrArlinkLabel, "soundTrArlinkLabel");
			this.soundTrArlinkLabel.Name = "soundTrArlinkLabel";
			this.soundTrArlinkLabel.TabStop = true;
			this.soundTrArlinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundTrArlinkLabel_LinkClicked);
			// 
			// soundPartTextBox
			// 
			resources.ApplyResources(this.soundPartTextBox, "soundPartTextBox");
			this.soundPartTextBox.Name = "soundPartTextBox";
			// 
			// soundPartLinkLabel
			// 
			resources.ApplyResources(this.soundPartLinkLabel, "soundPartLinkLabel");
			this.soundPartLinkLabel.Name = "soundPartLinkLabel";
			this.soundPartLinkLabel.TabStop = true;
			this.soundPartLinkLabel.UseCompatibleTextRendering = true;
			this.soundPartLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundPartLinkLabel_LinkClicked);
			// 
			// soundComp2TextBox
			// 
			resources.ApplyResources(this.soundComp2TextBox, "soundComp2TextBox");
			this.soundComp2TextBox.Name = "soundComp2TextBox";
			// 
			// soundLTxt2TextBox
			// 
			resources.ApplyResources(this.soundLTxt2TextBox, "soundLTxt2TextBox");
			this.soundLTxt2TextBox.Name = "soundLTxt2TextBox";
			// 
			// soundAccm6TextBox
			// 
			resources.ApplyResources(this.soundAccm6TextBox, "soundAccm6TextBox");
			this.soundAccm6TextBox.Name = "soundAccm6TextBox";
			// 
			// soundAccm5TextBox
			// 
			resources.ApplyResources(this.soundAccm5TextBox, "soundAccm5TextBox");
			this.soundAccm5TextBox.Name = "soundAccm5TextBox";
			// 
			// soundAccm4TextBox
			// 
			resources.ApplyResources(this.soundAccm4TextBox, "soundAccm4TextBox");
			this.soundAccm4TextBox.Name = "soundAccm4TextBox";
			// 
			// soundAccm3TextBox
			// 
			resources.ApplyResources(this.soundAccm3TextBox, "soundAccm3TextBox");
			this.soundAccm3TextBox.Name = "soundAccm3TextBox";
			// 
			// soundAccm2TextBox
			// 
			resources.ApplyResources(this.soundAccm2TextBox, "soundAccm2TextBox");
			this.soundAccm2TextBox.Name = "soundAccm2TextBox";
			// 
			// soundFormLinkLabel
			// 
			resources.ApplyResources(this.soundFormLinkLabel, "soundFormLinkLabel");
			this.soundFormLinkLabel.Name = "soundFormLinkLabel";
			this.soundFormLinkLabel.TabStop = true;
			this.soundFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundFormLinkLabel_LinkClicked);
			// 
			// soundFMusLinkLabel
			// 
			resources.ApplyResources(this.soundFMusLinkLabel, "soundFMusLinkLabel");
			this.soundFMusLinkLabel.Name = "soundFMusLinkLabel";
			this.soundFMusLinkLabel.TabStop = true;
			this.soundFMusLinkLabel.UseCompatibleTextRendering = true;
			this.soundFMusLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundFMusLinkLabel_LinkClicked);
			// 
			// soundCompLinkLabel
			// 
			resources.ApplyResources(this.soundCompLinkLabel, "soundCompLinkLabel");
			this.soundCompLinkLabel.Name = "soundCompLinkLabel";
			this.soundCompLinkLabel.TabStop = true;
			this.soundCompLinkLabel.UseCompatibleTextRendering = true;
			this.soundCompLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundCompLinkLabel_LinkClicked);
			// 
			// soundTypeTextBox
			// 
			resources.ApplyResources(this.soundTypeTextBox, "soundTypeTextBox");
			this.soundTypeTextBox.Name = "soundTypeTextBox";
			this.soundTypeTextBox.Tag = false;
			this.soundTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.soundTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// soundAccM1TextBox
			// 
			resources.ApplyResources(this.soundAccM1TextBox, "soundAccM1TextBox");
			this.soundAccM1TextBox.Name = "soundAccM1TextBox";
			// 
			// soundAccMLinkLabel
			// 
			resources.ApplyResources(this.soundAccMLinkLabel, "soundAccMLinkLabel");
			this.soundAccMLinkLabel.Name = "soundAccMLinkLabel";
			this.soundAccMLinkLabel.TabStop = true;
			this.soundAccMLinkLabel.UseCompatibleTextRendering = true;
			this.soundAccMLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundAccMLinkLabel_LinkClicked);
			// 
			// soundComp1TextBox
			// 
			resources.ApplyResources(this.soundComp1TextBox, "soundComp1TextBox");
			this.soundComp1TextBox.Name = "soundComp1TextBox";
			// 
			// soundAudnTextBox
			// 
			resources.ApplyResources(this.soundAudnTextBox, "soundAudnTextBox");
			this.soundAudnTextBox.Name = "soundAudnTextBox";
			// 
			// soundLTxt1TextBox
			// 
			resources.ApplyResources(this.soundLTxt1TextBox, "soundLTxt1TextBox");
			this.soundLTxt1TextBox.Name = "soundLTxt1TextBox";
			// 
			// soundAudnLinkLabel
			// 
			resources.ApplyResources(this.soundAudnLinkLabel, "soundAudnLinkLabel");
			this.soundAudnLinkLabel.Name = "soundAudnLinkLabel";
			this.soundAudnLinkLabel.TabStop = true;
			this.soundAudnLinkLabel.UseCompatibleTextRendering = true;
			this.soundAudnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundAudnLinkLabel_LinkClicked);
			// 
			// soundTypeLinkLabel
			// 
			resources.ApplyResources(this.soundTypeLinkLabel, "soundTypeLinkLabel");
			this.soundTypeLinkLabel.Name = "soundTypeLinkLabel";
			this.soundTypeLinkLabel.TabStop = true;
			this.soundTypeLinkLabel.UseCompatibleTextRendering = true;
			this.soundTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundTypeLinkLabel_LinkClicked);
			// 
			// soundLTxtLinkLabel
			// 
			resources.ApplyResources(this.soundLTxtLinkLabel, "soundLTxtLinkLabel");
			this.soundLTxtLinkLabel.Name = "soundLTxtLinkLabel";
			this.soundLTxtLinkLabel.TabStop = true;
			this.soundLTxtLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.soundLTxtLinkLabel_LinkClicked);
			// 
			// soundFMusTextBox
			// 
			resources.ApplyResources(this.soundFMusTextBox, "soundFMusTextBox");
			this.soundFMusTextBox.Name = "soundFMusTextBox";
			// 
			// soundFormTextBox
			// 
			resources.ApplyResources(this.soundFormTextBox, "soundFormTextBox");
			this.soundFormTextBox.Name = "soundFormTextBox";
			// 
			// serialsPanel
			// 
			this.serialsPanel.Controls.Add(this.serialsSLTextBox);
			this.serialsPanel.Controls.Add(this.serialsSLLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsFormTextBox);
			this.serialsPanel.Controls.Add(this.serialsFormLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsOrigTextBox);
			this.serialsPanel.Controls.Add(this.serialsAlphTextBox);
			this.serialsPanel.Controls.Add(this.serialsOrigLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsAlphLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsSrTpTextBox);
			this.serialsPanel.Controls.Add(this.serialsSrTpLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsEntWLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsReglLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsConfLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsFreqLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsTypeTextBox);
			this.serialsPanel.Controls.Add(this.serialsCont1TextBox);
			this.serialsPanel.Controls.Add(this.serialsContLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsFreqTextBox);
			this.serialsPanel.Controls.Add(this.serialsISSNTextBox);
			this.serialsPanel.Controls.Add(this.serialsGPubTextBox);
			this.serialsPanel.Controls.Add(this.serialsISSNLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsConfTextBox);
			this.serialsPanel.Controls.Add(this.serialsCont2TextBox);
			this.serialsPanel.Controls.Add(this.serialsTypeLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsCont3TextBox);
			this.serialsPanel.Controls.Add(this.serialsGPubLinkLabel);
			this.serialsPanel.Controls.Add(this.serialsReglTextBox);
			this.serialsPanel.Controls.Add(this.serialsEntWTextBox);
			resources.ApplyResources(this.serialsPanel, "serialsPanel");
			this.serialsPanel.Name = "serialsPanel";
			// 
			// serialsOrigTextBox
			// 
			resources.ApplyResources(this.serialsOrigTextBox, "serialsOrigTextBox");
			this.serialsOrigTextBox.Name = "serialsOrigTextBox";
			// 
			// serialsOrigLinkLabel
			// 
			resources.ApplyResources(this.serialsOrigLinkLabel, "serialsOrigLinkLabel");
			this.serialsOrigLinkLabel.Name = "serialsOrigLinkLabel";
			this.serialsOrigLinkLabel.TabStop = true;
			this.serialsOrigLinkLabel.UseCompatibleTextRendering = true;
			this.serialsOrigLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsOrigLinkLabel_LinkClicked);
			// 
			// serialsSrTpTextBox
			// 
			resources.ApplyResources(this.serialsSrTpTextBox, "serialsSrTpTextBox");
			this.serialsSrTpTextBox.Name = "serialsSrTpTextBox";
			// 
			// serialsSrTpLinkLabel
			// 
			resources.ApplyResources(this.serialsSrTpLinkLabel, "serialsSrTpLinkLabel");
			this.serialsSrTpLinkLabel.Name = "serialsSrTpLinkLabel";
			this.serialsSrTpLinkLabel.TabStop = true;
			this.serialsSrTpLinkLabel.UseCompatibleTextRendering = true;
			this.serialsSrTpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsSrTpLinkLabel_LinkClicked);
			// 
			// serialsEntWLinkLabel
			// 
			resources.ApplyResources(this.serialsEntWLinkLabel, "serialsEntWLinkLabel");
			this.serialsEntWLinkLabel.Name = "serialsEntWLinkLabel";
			this.serialsEntWLinkLabel.TabStop = true;
			this.serialsEntWLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsEntWLinkLabel_LinkClicked);
			// 
			// serialsReglLinkLabel
			// 
			resources.ApplyResources(this.serialsReglLinkLabel, "serialsReglLinkLabel");
			this.serialsReglLinkLabel.Name = "serialsReglLinkLabel";
			this.serialsReglLinkLabel.TabStop = true;
			this.serialsReglLinkLabel.UseCompatibleTextRendering = true;
			this.serialsReglLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsReglLinkLabel_LinkClicked);
			// 
			// serialsConfLinkLabel
			// 
			resources.ApplyResources(this.serialsConfLinkLabel, "serialsConfLinkLabel");
			this.serialsConfLinkLabel.Name = "serialsConfLinkLabel";
			this.serialsConfLinkLabel.TabStop = true;
			this.serialsConfLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsConfLinkLabel_LinkClicked);
			// 
			// serialsFreqLinkLabel
			// 
			resources.ApplyResources(this.serialsFreqLinkLabel, "serialsFreqLinkLabel");
			this.serialsFreqLinkLabel.Name = "serialsFreqLinkLabel";
			this.serialsFreqLinkLabel.TabStop = true;
			this.serialsFreqLinkLabel.UseCompatibleTextRendering = true;
			this.serialsFreqLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsFreqLinkLabel_LinkClicked);
			// 
			// serialsTypeTextBox
			// 
			resources.ApplyResources(this.serialsTypeTextBox, "serialsTypeTextBox");
			this.serialsTypeTextBox.Name = "serialsTypeTextBox";
			this.serialsTypeTextBox.Tag = false;
			this.serialsTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.serialsTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// serialsCont1TextBox
			// 
			resources.ApplyResources(this.serialsCont1TextBox, "serialsCont1TextBox");
			this.serialsCont1TextBox.Name = "serialsCont1TextBox";
			// 
			// serialsContLinkLabel
			// 
			resources.ApplyResources(this.serialsContLinkLabel, "serialsContLinkLabel");
			this.serialsContLinkLabel.Name = "serialsContLinkLabel";
			this.serialsContLinkLabel.TabStop = true;
			this.serialsContLinkLabel.UseCompatibleTextRendering = true;
			this.serialsContLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsContLinkLabel_LinkClicked);
			// 
			// serialsFreqTextBox
			// 
			resources.ApplyResources(this.serialsFreqTextBox, "serialsFreqTextBox");
			this.serialsFreqTextBox.Name = "serialsFreqTextBox";
			// 
			// serialsISSNTextBox
			// 
			resources.ApplyResources(this.serialsISSNTextBox, "serialsISSNTextBox");
			this.serialsISSNTextBox.Name = "serialsISSNTextBox";
			// 
			// serialsGPubTextBox
			// 
			resources.ApplyResources(this.serialsGPubTextBox, "serialsGPubTextBox");
			this.serialsGPubTextBox.Name = "serialsGPubTextBox";
			// 
			// serialsISSNLinkLabel
			// 
			resources.ApplyResources(this.serialsISSNLinkLabel, "serialsISSNLinkLabel");
			this.serialsISSNLinkLabel.Name = "serialsISSNLinkLabel";
			this.serialsISSNLinkLabel.TabStop = true;
			this.serialsISSNLinkLabel.UseCompatibleTextRendering = true;
			this.serialsISSNLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsISSNLinkLabel_LinkClicked);
			// 
			// serialsConfTextBox
			// 
			resources.ApplyResources(this.serialsConfTextBox, "serialsConfTextBox");
			this.serialsConfTextBox.Name = "serialsConfTextBox";
			// 
			// serialsCont2TextBox
			// 
			resources.ApplyResources(this.serialsCont2TextBox, "serialsCont2TextBox");
			this.serialsCont2TextBox.Name = "serialsCont2TextBox";
			// 
			// serialsTypeLinkLabel
			// 
			resources.ApplyResources(this.serialsTypeLinkLabel, "serialsTypeLinkLabel");
			this.serialsTypeLinkLabel.Name = "serialsTypeLinkLabel";
			this.serialsTypeLinkLabel.TabStop = true;
			this.serialsTypeLinkLabel.UseCompatibleTextRendering = true;
			this.serialsTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsTypeLinkLabel_LinkClicked);
			// 
			// serialsCont3TextBox
			// 
			resources.ApplyResources(this.serialsCont3TextBox, "serialsCont3TextBox");
			this.serialsCont3TextBox.Name = "serialsCont3TextBox";
			// 
			// serialsGPubLinkLabel
			// 
			resources.ApplyResources(this.serialsGPubLinkLabel, "serialsGPubLinkLabel");
			this.serialsGPubLinkLabel.Name = "serialsGPubLinkLabel";
			this.serialsGPubLinkLabel.TabStop = true;
			this.serialsGPubLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsGPubLinkLabel_LinkClicked);
			// 
			// serialsReglTextBox
			// 
			resources.ApplyResources(this.serialsReglTextBox, "serialsReglTextBox");
			this.serialsReglTextBox.Name = "serialsReglTextBox";
			// 
			// serialsEntWTextBox
			// 
			resources.ApplyResources(this.serialsEntWTextBox, "serialsEntWTextBox");
			this.serialsEntWTextBox.Name = "serialsEntWTextBox";
			// 
			// scoresPanel
			// 
			this.scoresPanel.Controls.Add(this.scoresTrArTextBox);
			this.scoresPanel.Controls.Add(this.scoresTrArLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresPartTextBox);
			this.scoresPanel.Controls.Add(this.scoresPartLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresComp2TextBox);
			this.scoresPanel.Controls.Add(this.scoresLTxt2TextBox);
			this.scoresPanel.Controls.Add(this.scoresAccM6TextBox);
			this.scoresPanel.Controls.Add(this.scoresAccM5TextBox);
			this.scoresPanel.Controls.Add(this.scoresAccM4TextBox);
			this.scoresPanel.Controls.Add(this.scoresAccM3TextBox);
			this.scoresPanel.Controls.Add(this.scoresAccM2TextBox);
			this.scoresPanel.Controls.Add(this.scoresFormLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresFMusLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresCompLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresTypeTextBox);
			this.scoresPanel.Controls.Add(this.scoresAccM1TextBox);
			this.scoresPanel.Controls.Add(this.scoresAccMLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresComp1TextBox);
			this.scoresPanel.Controls.Add(this.scoresAudnTextBox);
			this.scoresPanel.Controls.Add(this.scoresLTxt1TextBox);
			this.scoresPanel.Controls.Add(this.scoresAudnLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresTypeLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresLTxtLinkLabel);
			this.scoresPanel.Controls.Add(this.scoresFMusTextBox);
			this.scoresPanel.Controls.Add(this.scoresFormTextBox);
			resources.ApplyResources(this.scoresPanel, "scoresPanel");
			this.scoresPanel.Name = "scoresPanel";
			// 
			// serialsSLTextBox
			// 
			resources.ApplyResources(this.serialsSLTextBox, "serialsSLTextBox");
			this.serialsSLTextBox.Name = "serialsSLTextBox";
			// 
			// serialsSLLinkLabel
			// 
			resources.ApplyResources(this.serialsSLLinkLabel, "serialsSLLinkLabel");
			this.serialsSLLinkLabel.Name = "serialsSLLinkLabel";
			this.serialsSLLinkLabel.TabStop = true;
			this.serialsSLLinkLabel.UseCompatibleTextRendering = true;
			this.serialsSLLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsSLLinkLabel_LinkClicked);
			// 
			// scoresTrArTextBox
			// 
			resources.ApplyResources(this.scoresTrArTextBox, "scoresTrArTextBox");
			this.scoresTrArTextBox.Name = "scoresTrArTextBox";
			// 
			// scoresTrArLinkLabel
			// 
			resources.ApplyResources(this.scoresTrArLinkLabel, "scoresTrArLinkLabel");
			this.scoresTrArLinkLabel.Name = "scoresTrArLinkLabel";
			this.scoresTrArLinkLabel.TabStop = true;
			this.scoresTrArLinkLabel.UseCompatibleTextRendering = true;
			this.scoresTrArLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresTrArLinkLabel_LinkClicked);
			// 
			// serialsAlphTextBox
			// 
			resources.ApplyResources(this.serialsAlphTextBox, "serialsAlphTextBox");
			this.serialsAlphTextBox.Name = "serialsAlphTextBox";
			// 
			// serialsAlphLinkLabel
			// 
			resources.ApplyResources(this.serialsAlphLinkLabel, "serialsAlphLinkLabel");
			this.serialsAlphLinkLabel.Name = "serialsAlphLinkLabel";
			this.serialsAlphLinkLabel.TabStop = true;
			this.serialsAlphLinkLabel.UseCompatibleTextRendering = true;
			this.serialsAlphLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsAlphLinkLabel_LinkClicked);
			// 
			// scoresPartTextBox
			// 
			resources.ApplyResources(this.scoresPartTextBox, "scoresPartTextBox");
			this.scoresPartTextBox.Name = "scoresPartTextBox";
			// 
			// scoresPartLinkLabel
			// 
			resources.ApplyResources(this.scoresPartLinkLabel, "scoresPartLinkLabel");
			this.scoresPartLinkLabel.Name = "scoresPartLinkLabel";
			this.scoresPartLinkLabel.TabStop = true;
			this.scoresPartLinkLabel.UseCompatibleTextRendering = true;
			this.scoresPartLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresPartLinkLabel_LinkClicked);
			// 
			// scoresComp2TextBox
			// 
			resources.ApplyResources(this.scoresComp2TextBox, "scoresComp2TextBox");
			this.scoresComp2TextBox.Name = "scoresComp2TextBox";
			// 
			// scoresLTxt2TextBox
			// 
			resources.ApplyResources(this.scoresLTxt2TextBox, "scoresLTxt2TextBox");
			this.scoresLTxt2TextBox.Name = "scoresLTxt2TextBox";
			// 
			// scoresAccM6TextBox
			// 
			resources.ApplyResources(this.scoresAccM6TextBox, "scoresAccM6TextBox");
			this.scoresAccM6TextBox.Name = "scoresAccM6TextBox";
			// 
			// scoresAccM5TextBox
			// 
			resources.ApplyResources(this.scoresAccM5TextBox, "scoresAccM5TextBox");
			this.scoresAccM5TextBox.Name = "scoresAccM5TextBox";
			// 
			// scoresAccM4TextBox
			// 
			resources.ApplyResources(this.scoresAccM4TextBox, "scoresAccM4TextBox");
			this.scoresAccM4TextBox.Name = "scoresAccM4TextBox";
			// 
			// scoresAccM3TextBox
			// 
			resources.ApplyResources(this.scoresAccM3TextBox, "scoresAccM3TextBox");
			this.scoresAccM3TextBox.Name = "scoresAccM3TextBox";
			// 
			// scoresAccM2TextBox
			// 
			resources.ApplyResources(this.scoresAccM2TextBox, "scoresAccM2TextBox");
			this.scoresAccM2TextBox.Name = "scoresAccM2TextBox";
			// 
			// scoresFormLinkLabel
			// 
			resources.ApplyResources(this.scoresFormLinkLabel, "scoresFormLinkLabel");
			this.scoresFormLinkLabel.Name = "scoresFormLinkLabel";
			this.scoresFormLinkLabel.TabStop = true;
			this.scoresFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresFormLinkLabel_LinkClicked);
			// 
			// scoresFMusLinkLabel
			// 
			resources.ApplyResources(this.scoresFMusLinkLabel, "scoresFMusLinkLabel");
			this.scoresFMusLinkLabel.Name = "scoresFMusLinkLabel";
			this.scoresFMusLinkLabel.TabStop = true;
			this.scoresFMusLinkLabel.UseCompatibleTextRendering = true;
			this.scoresFMusLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresFMusLinkLabel_LinkClicked);
			// 
			// scoresCompLinkLabel
			// 
			resources.ApplyResources(this.scoresCompLinkLabel, "scoresCompLinkLabel");
			this.scoresCompLinkLabel.Name = "scoresCompLinkLabel";
			this.scoresCompLinkLabel.TabStop = true;
			this.scoresCompLinkLabel.UseCompatibleTextRendering = true;
			this.scoresCompLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresCompLinkLabel_LinkClicked);
			// 
			// scoresTypeTextBox
			// 
			resources.ApplyResources(this.scoresTypeTextBox, "scoresTypeTextBox");
			this.scoresTypeTextBox.Name = "scoresTypeTextBox";
			this.scoresTypeTextBox.Tag = false;
			this.scoresTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.scoresTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// scoresAccM1TextBox
			// 
			resources.ApplyResources(this.scoresAccM1TextBox, "scoresAccM1TextBox");
			this.scoresAccM1TextBox.Name = "scoresAccM1TextBox";
			// 
			// scoresAccMLinkLabel
			// 
			resources.ApplyResources(this.scoresAccMLinkLabel, "scoresAccMLinkLabel");
			this.scoresAccMLinkLabel.Name = "scoresAccMLinkLabel";
			this.scoresAccMLinkLabel.TabStop = true;
			this.scoresAccMLinkLabel.UseCompatibleTextRendering = true;
			this.scoresAccMLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresAccMLinkLabel_LinkClicked);
			// 
			// scoresComp1TextBox
			// 
			resources.ApplyResources(this.scoresComp1TextBox, "scoresComp1TextBox");
			this.scoresComp1TextBox.Name = "scoresComp1TextBox";
			// 
			// scoresAudnTextBox
			// 
			resources.ApplyResources(this.scoresAudnTextBox, "scoresAudnTextBox");
			this.scoresAudnTextBox.Name = "scoresAudnTextBox";
			// 
			// scoresLTxt1TextBox
			// 
			resources.ApplyResources(this.scoresLTxt1TextBox, "scoresLTxt1TextBox");
			this.scoresLTxt1TextBox.Name = "scoresLTxt1TextBox";
			// 
			// scoresAudnLinkLabel
			// 
			resources.ApplyResources(this.scoresAudnLinkLabel, "scoresAudnLinkLabel");
			this.scoresAudnLinkLabel.Name = "scoresAudnLinkLabel";
			this.scoresAudnLinkLabel.TabStop = true;
			this.scoresAudnLinkLabel.UseCompatibleTextRendering = true;
			this.scoresAudnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresAudnLinkLabel_LinkClicked);
			// 
			// scoresTypeLinkLabel
			// 
			resources.ApplyResources(this.scoresTypeLinkLabel, "scoresTypeLinkLabel");
			this.scoresTypeLinkLabel.Name = "scoresTypeLinkLabel";
			this.scoresTypeLinkLabel.TabStop = true;
			this.scoresTypeLinkLabel.UseCompatibleTextRendering = true;
			this.scoresTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresTypeLinkLabel_LinkClicked);
			// 
			// scoresLTxtLinkLabel
			// 
			resources.ApplyResources(this.scoresLTxtLinkLabel, "scoresLTxtLinkLabel");
			this.scoresLTxtLinkLabel.Name = "scoresLTxtLinkLabel";
			this.scoresLTxtLinkLabel.TabStop = true;
			this.scoresLTxtLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.scoresLTxtLinkLabel_LinkClicked);
			// 
			// scoresFMusTextBox
			// 
			resources.ApplyResources(this.scoresFMusTextBox, "scoresFMusTextBox");
			this.scoresFMusTextBox.Name = "scoresFMusTextBox";
			// 
			// scoresFormTextBox
			// 
			resources.ApplyResources(this.scoresFormTextBox, "scoresFormTextBox");
			this.scoresFormTextBox.Name = "scoresFormTextBox";
			// 
			// booksPanel
			// 
			this.booksPanel.Controls.Add(this.booksCont4TextBox);
			this.booksPanel.Controls.Add(this.booksGPubLinkLabel);
			this.booksPanel.Controls.Add(this.booksAudnLinkLabel);
			this.booksPanel.Controls.Add(this.booksIndxLinkLabel);
			this.booksPanel.Controls.Add(this.booksBiogTextBox);
			this.booksPanel.Controls.Add(this.booksIllsLinkLabel);
			this.booksPanel.Controls.Add(this.booksTypeTextBox);
			this.booksPanel.Controls.Add(this.booksConfTextBox);
			this.booksPanel.Controls.Add(this.booksConfLinkLabel);
			this.booksPanel.Controls.Add(this.booksIlls1TextBox);
			this.booksPanel.Controls.Add(this.booksLitFLinkLabel);
			this.booksPanel.Controls.Add(this.booksIlls2TextBox);
			this.booksPanel.Controls.Add(this.booksCont3TextBox);
			this.booksPanel.Controls.Add(this.booksFormTextBox);
			this.booksPanel.Controls.Add(this.booksContLinkLabel);
			this.booksPanel.Controls.Add(this.booksFestTextBox);
			this.booksPanel.Controls.Add(this.booksBiogLinkLabel);
			this.booksPanel.Controls.Add(this.booksFormLinkLabel);
			this.booksPanel.Controls.Add(this.booksIndxTextBox);
			this.booksPanel.Controls.Add(this.booksCont1TextBox);
			this.booksPanel.Controls.Add(this.booksIlls3TextBox);
			this.booksPanel.Controls.Add(this.booksTypeLinkLabel);
			this.booksPanel.Controls.Add(this.booksIlls4TextBox);
			this.booksPanel.Controls.Add(this.booksFestLinkLabel);
			this.booksPanel.Controls.Add(this.booksLitFTextBox);
			this.booksPanel.Controls.Add(this.booksAudnTextBox);
			this.booksPanel.Controls.Add(this.booksCont2TextBox);
			this.booksPanel.Controls.Add(this.booksGPubTextBox);
			resources.ApplyResources(this.booksPanel, "booksPanel");
			this.booksPanel.Name = "booksPanel";
			// 
			// booksCont4TextBox
			// 
			resources.ApplyResources(this.booksCont4TextBox, "booksCont4TextBox");
			this.booksCont4TextBox.Name = "booksCont4TextBox";
			// 
			// booksGPubLinkLabel
			// 
			resources.ApplyResources(this.booksGPubLinkLabel, "booksGPubLinkLabel");
			this.booksGPubLinkLabel.Name = "booksGPubLinkLabel";
			this.booksGPubLinkLabel.TabStop = true;
			this.booksGPubLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksGPubLinkLabel_LinkClicked);
			// 
			// booksAudnLinkLabel
			// 
			resources.ApplyResources(this.booksAudnLinkLabel, "booksAudnLinkLabel");
			this.booksAudnLinkLabel.Name = "booksAudnLinkLabel";
			this.booksAudnLinkLabel.TabStop = true;
			this.booksAudnLinkLabel.UseCompatibleTextRendering = true;
			this.booksAudnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksAudnLinkLabel_LinkClicked);
			// 
			// booksIndxLinkLabel
			// 
			resources.ApplyResources(this.booksIndxLinkLabel, "booksIndxLinkLabel");
			this.booksIndxLinkLabel.Name = "booksIndxLinkLabel";
			this.booksIndxLinkLabel.TabStop = true;
			this.booksIndxLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksIndxLinkLabel_LinkClicked);
			// 
			// booksBiogTextBox
			// 
			resources.ApplyResources(this.booksBiogTextBox, "booksBiogTextBox");
			this.booksBiogTextBox.Name = "booksBiogTextBox";
			// 
			// booksIllsLinkLabel
			// 
			resources.ApplyResources(this.booksIllsLinkLabel, "booksIllsLinkLabel");
			this.booksIllsLinkLabel.Name = "booksIllsLinkLabel";
			this.booksIllsLinkLabel.TabStop = true;
			this.booksIllsLinkLabel.UseCompatibleTextRendering = true;
			this.booksIllsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksIllsLinkLabel_LinkClicked);
			// 
			// booksTypeTextBox
			// 
			resources.ApplyResources(this.booksTypeTextBox, "booksTypeTextBox");
			this.booksTypeTextBox.Name = "booksTypeTextBox";
			this.booksTypeTextBox.Tag = false;
			this.booksTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.booksTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// booksConfTextBox
			// 
			resources.ApplyResources(this.booksConfTextBox, "booksConfTextBox");
			this.booksConfTextBox.Name = "booksConfTextBox";
			// 
			// booksConfLinkLabel
			// 
			resources.ApplyResources(this.booksConfLinkLabel, "booksConfLinkLabel");
			this.booksConfLinkLabel.Name = "booksConfLinkLabel";
			this.booksConfLinkLabel.TabStop = true;
			this.booksConfLinkLabel.UseCompatibleTextRendering = true;
			this.booksConfLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksConfLinkLabel_LinkClicked);
			// 
			// booksIlls1TextBox
			// 
			resources.ApplyResources(this.booksIlls1TextBox, "booksIlls1TextBox");
			this.booksIlls1TextBox.Name = "booksIlls1TextBox";
			// 
			// booksLitFLinkLabel
			// 
			resources.ApplyResources(this.booksLitFLinkLabel, "booksLitFLinkLabel");
			this.booksLitFLinkLabel.Name = "booksLitFLinkLabel";
			this.booksLitFLinkLabel.TabStop = true;
			this.booksLitFLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksLitFLinkLabel_LinkClicked);
			// 
			// booksIlls2TextBox
			// 
			resources.ApplyResources(this.booksIlls2TextBox, "booksIlls2TextBox");
			this.booksIlls2TextBox.Name = "booksIlls2TextBox";
			// 
			// booksCont3TextBox
			// 
			resources.ApplyResources(this.booksCont3TextBox, "booksCont3TextBox");
			this.booksCont3TextBox.Name = "booksCont3TextBox";
			// 
			// booksFormTextBox
			// 
			resources.ApplyResources(this.booksFormTextBox, "booksFormTextBox");
			this.booksFormTextBox.Name = "booksFormTextBox";
			// 
			// booksContLinkLabel
			// 
			resources.ApplyResources(this.booksContLinkLabel, "booksContLinkLabel");
			this.booksContLinkLabel.Name = "booksContLinkLabel";
			this.booksContLinkLabel.TabStop = true;
			this.booksContLinkLabel.UseCompatibleTextRendering = true;
			this.booksContLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksContLinkLabel_LinkClicked);
			// 
			// booksFestTextBox
			// 
			resources.ApplyResources(this.booksFestTextBox, "booksFestTextBox");
			this.booksFestTextBox.Name = "booksFestTextBox";
			// 
			// booksBiogLinkLabel
			// 
			resources.ApplyResources(this.booksBiogLinkLabel, "booksBiogLinkLabel");
			this.booksBiogLinkLabel.Name = "booksBiogLinkLabel";
			this.booksBiogLinkLabel.TabStop = true;
			this.booksBiogLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksBiogLinkLabel_LinkClicked);
			// 
			// booksFormLinkLabel
			// 
			resources.ApplyResources(this.booksFormLinkLabel, "booksFormLinkLabel");
			this.booksFormLinkLabel.Name = "booksFormLinkLabel";
			this.booksFormLinkLabel.TabStop = true;
			this.booksFormLinkLabel.UseCompatibleTextRendering = true;
			this.booksFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksFormLinkLabel_LinkClicked);
			// 
			// booksIndxTextBox
			// 
			resources.ApplyResources(this.booksIndxTextBox, "booksIndxTextBox");
			this.booksIndxTextBox.Name = "booksIndxTextBox";
			// 
			// booksCont1TextBox
			// 
			resources.ApplyResources(this.booksCont1TextBox, "booksCont1TextBox");
			this.booksCont1TextBox.Name = "booksCont1TextBox";
			// 
			// booksIlls3TextBox
			// 
			resources.ApplyResources(this.booksIlls3TextBox, "booksIlls3TextBox");
			this.booksIlls3TextBox.Name = "booksIlls3TextBox";
			// 
			// booksTypeLinkLabel
			// 
			resources.ApplyResources(this.booksTypeLinkLabel, "booksTypeLinkLabel");
			this.booksTypeLinkLabel.Name = "booksTypeLinkLabel";
			this.booksTypeLinkLabel.TabStop = true;
			this.booksTypeLinkLabel.UseCompatibleTextRendering = true;
			this.booksTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksTypeLinkLabel_LinkClicked);
			// 
			// booksIlls4TextBox
			// 
			resources.ApplyResources(this.booksIlls4TextBox, "booksIlls4TextBox");
			this.booksIlls4TextBox.Name = "booksIlls4TextBox";
			// 
			// booksFestLinkLabel
			// 
			resources.ApplyResources(this.booksFestLinkLabel, "booksFestLinkLabel");
			this.booksFestLinkLabel.Name = "booksFestLinkLabel";
			this.booksFestLinkLabel.TabStop = true;
			this.booksFestLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.booksFestLinkLabel_LinkClicked);
			// 
			// booksLitFTextBox
			// 
			resources.ApplyResources(this.booksLitFTextBox, "booksLitFTextBox");
			this.booksLitFTextBox.Name = "booksLitFTextBox";
			// 
			// booksAudnTextBox
			// 
			resources.ApplyResources(this.booksAudnTextBox, "booksAudnTextBox");
			this.booksAudnTextBox.Name = "booksAudnTextBox";
			// 
			// booksCont2TextBox
			// 
			resources.ApplyResources(this.booksCont2TextBox, "booksCont2TextBox");
			this.booksCont2TextBox.Name = "booksCont2TextBox";
			// 
			// booksGPubTextBox
			// 
			resources.ApplyResources(this.booksGPubTextBox, "booksGPubTextBox");
			this.booksGPubTextBox.Name = "booksGPubTextBox";
			// 
			// filesPanel
			// 
			this.filesPanel.Controls.Add(this.filesFormTextBox);
			this.filesPanel.Controls.Add(this.filesFormLinkLabel);
			this.filesPanel.Controls.Add(this.filesGPubLinkLabel);
			this.filesPanel.Controls.Add(this.filesAudnLinkLabel);
			this.filesPanel.Controls.Add(this.filesTypeTextBox);
			this.filesPanel.Controls.Add(this.filesFileTextBox);
			this.filesPanel.Controls.Add(this.filesFileLinkLabel);
			this.filesPanel.Controls.Add(this.filesTypeLinkLabel);
			this.filesPanel.Controls.Add(this.filesAudnTextBox);
			this.filesPanel.Controls.Add(this.filesGPubTextBox);
			resources.ApplyResources(this.filesPanel, "filesPanel");
			this.filesPanel.Name = "filesPanel";
			// 
			// filesFormTextBox
			// 
			resources.ApplyResources(this.filesFormTextBox, "filesFormTextBox");
			this.filesFormTextBox.Name = "filesFormTextBox";
			// 
			// filesFormLinkLabel
			// 
			resources.ApplyResources(this.filesFormLinkLabel, "filesFormLinkLabel");
			this.filesFormLinkLabel.Name = "filesFormLinkLabel";
			this.filesFormLinkLabel.TabStop = true;
			this.filesFormLinkLabel.UseCompatibleTextRendering = true;
			this.filesFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.filesFormLinkLabel_LinkClicked);
			// 
			// filesGPubLinkLabel
			// 
			resources.ApplyResources(this.filesGPubLinkLabel, "filesGPubLinkLabel");
			this.filesGPubLinkLabel.Name = "filesGPubLinkLabel";
			this.filesGPubLinkLabel.TabStop = true;
			this.filesGPubLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.filesGPubLinkLabel_LinkClicked);
			// 
			// filesAudnLinkLabel
			// 
			resources.ApplyResources(this.filesAudnLinkLabel, "filesAudnLinkLabel");
			this.filesAudnLinkLabel.Name = "filesAudnLinkLabel";
			this.filesAudnLinkLabel.TabStop = true;
			this.filesAudnLinkLabel.UseCompatibleTextRendering = true;
			this.filesAudnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.filesAudnLinkLabel_LinkClicked);
			// 
			// filesTypeTextBox
			// 
			resources.ApplyResources(this.filesTypeTextBox, "filesTypeTextBox");
			this.filesTypeTextBox.Name = "filesTypeTextBox";
			this.filesTypeTextBox.Tag = false;
			this.filesTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.filesTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// filesFileTextBox
			// 
			resources.ApplyResources(this.filesFileTextBox, "filesFileTextBox");
			this.filesFileTextBox.Name = "filesFileTextBox";
			// 
			// filesFileLinkLabel
			// 
			resources.ApplyResources(this.filesFileLinkLabel, "filesFileLinkLabel");
			this.filesFileLinkLabel.Name = "filesFileLinkLabel";
			this.filesFileLinkLabel.TabStop = true;
			this.filesFileLinkLabel.UseCompatibleTextRendering = true;
			this.filesFileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.filesFileLinkLabel_LinkClicked);
			// 
			// filesTypeLinkLabel
			// 
			resources.ApplyResources(this.filesTypeLinkLabel, "filesTypeLinkLabel");
			this.filesTypeLinkLabel.Name = "filesTypeLinkLabel";
			this.filesTypeLinkLabel.TabStop = true;
			this.filesTypeLinkLabel.UseCompatibleTextRendering = true;
			this.filesTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.filesTypeLinkLabel_LinkClicked);
			// 
			// filesAudnTextBox
			// 
			resources.ApplyResources(this.filesAudnTextBox, "filesAudnTextBox");
			this.filesAudnTextBox.Name = "filesAudnTextBox";
			// 
			// filesGPubTextBox
			// 
			resources.ApplyResources(this.filesGPubTextBox, "filesGPubTextBox");
			this.filesGPubTextBox.Name = "filesGPubTextBox";
			// 
			// mixedPanel
			// 
			this.mixedPanel.Controls.Add(this.mixedFormLinkLabel);
			this.mixedPanel.Controls.Add(this.mixedTypeTextBox);
			this.mixedPanel.Controls.Add(this.mixedTypeLinkLabel);
			this.mixedPanel.Controls.Add(this.mixedFormTextBox);
			resources.ApplyResources(this.mixedPanel, "mixedPanel");
			this.mixedPanel.Name = "mixedPanel";
			// 
			// mixedFormLinkLabel
			// 
			resources.ApplyResources(this.mixedFormLinkLabel, "mixedFormLinkLabel");
			this.mixedFormLinkLabel.Name = "mixedFormLinkLabel";
			this.mixedFormLinkLabel.TabStop = true;
			this.mixedFormLinkLabel.UseCompatibleTextRendering = true;
			this.mixedFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mixedFormLinkLabel_LinkClicked);
			// 
			// mixedTypeTextBox
			// 
			resources.ApplyResources(this.mixedTypeTextBox, "mixedTypeTextBox");
			this.mixedTypeTextBox.Name = "mixedTypeTextBox";
			this.mixedTypeTextBox.Tag = false;
			this.mixedTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.mixedTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// mixedTypeLinkLabel
			// 
			resources.ApplyResources(this.mixedTypeLinkLabel, "mixedTypeLinkLabel");
			this.mixedTypeLinkLabel.Name = "mixedTypeLinkLabel";
			this.mixedTypeLinkLabel.TabStop = true;
			this.mixedTypeLinkLabel.UseCompatibleTextRendering = true;
			this.mixedTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mixedTypeLinkLabel_LinkClicked);
			// 
			// mixedFormTextBox
			// 
			resources.ApplyResources(this.mixedFormTextBox, "mixedFormTextBox");
			this.mixedFormTextBox.Name = "mixedFormTextBox";
			// 
			// mapsPanel
			// 
			this.mapsPanel.Controls.Add(this.mapsProj2TextBox);
			this.mapsPanel.Controls.Add(this.mapsGPubLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsProjLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsSpFmLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsRelfLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsTypeTextBox);
			this.mapsPanel.Controls.Add(this.mapsFormTextBox);
			this.mapsPanel.Controls.Add(this.mapsFormLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsRelf1TextBox);
			this.mapsPanel.Controls.Add(this.mapsRelf2TextBox);
			this.mapsPanel.Controls.Add(this.mapsCrTpTextBox);
			this.mapsPanel.Controls.Add(this.mapsIndxTextBox);
			this.mapsPanel.Controls.Add(this.mapsCrTpLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsSpFm1TextBox);
			this.mapsPanel.Controls.Add(this.mapsRelf3TextBox);
			this.mapsPanel.Controls.Add(this.mapsTypeLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsRelf4TextBox);
			this.mapsPanel.Controls.Add(this.mapsIndxLinkLabel);
			this.mapsPanel.Controls.Add(this.mapsSpFm2TextBox);
			this.mapsPanel.Controls.Add(this.mapsProj1TextBox);
			this.mapsPanel.Controls.Add(this.mapsGPubTextBox);
			resources.ApplyResources(this.mapsPanel, "mapsPanel");
			this.mapsPanel.Name = "mapsPanel";
			// 
			// mapsProj2TextBox
			// 
			resources.ApplyResources(this.mapsProj2TextBox, "mapsProj2TextBox");
			this.mapsProj2TextBox.Name = "mapsProj2TextBox";
			// 
			// mapsGPubLinkLabel
			// 
			resources.ApplyResources(this.mapsGPubLinkLabel, "mapsGPubLinkLabel");
			this.mapsGPubLinkLabel.Name = "mapsGPubLinkLabel";
			this.mapsGPubLinkLabel.TabStop = true;
			this.mapsGPubLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsGPubLinkLabel_LinkClicked);
			// 
			// mapsProjLinkLabel
			// 
			resources.ApplyResources(this.mapsProjLinkLabel, "mapsProjLinkLabel");
			this.mapsProjLinkLabel.Name = "mapsProjLinkLabel";
			this.mapsProjLinkLabel.TabStop = true;
			this.mapsProjLinkLabel.UseCompatibleTextRendering = true;
			this.mapsProjLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsProjLinkLabel_LinkClicked);
			// 
			// mapsSpFmLinkLabel
			// 
			resources.ApplyResources(this.mapsSpFmLinkLabel, "mapsSpFmLinkLabel");
			this.mapsSpFmLinkLabel.Name = "mapsSpFmLinkLabel";
			this.mapsSpFmLinkLabel.TabStop = true;
			this.mapsSpFmLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsSpFmLinkLabel_LinkClicked);
			// 
			// mapsRelfLinkLabel
			// 
			resources.ApplyResources(this.mapsRelfLinkLabel, "mapsRelfLinkLabel");
			this.mapsRelfLinkLabel.Name = "mapsRelfLinkLabel";
			this.mapsRelfLinkLabel.TabStop = true;
			this.mapsRelfLinkLabel.UseCompatibleTextRendering = true;
			this.mapsRelfLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsRelfLinkLabel_LinkClicked);
			// 
			// mapsTypeTextBox
			// 
			resources.ApplyResources(this.mapsTypeTextBox, "mapsTypeTextBox");
			this.mapsTypeTextBox.Name = "mapsTypeTextBox";
			this.mapsTypeTextBox.Tag = false;
			this.mapsTypeTextBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
			this.mapsTypeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxEmpty_Validating);
			// 
			// mapsFormTextBox
			// 
			resources.ApplyResources(this.mapsFormTextBox, "mapsFormTextBox");
			this.mapsFormTextBox.Name = "mapsFormTextBox";
			// 
			// mapsFormLinkLabel
			// 
			resources.ApplyResources(this.mapsFormLinkLabel, "mapsFormLinkLabel");
			this.mapsFormLinkLabel.Name = "mapsFormLinkLabel";
			this.mapsFormLinkLabel.TabStop = true;
			this.mapsFormLinkLabel.UseCompatibleTextRendering = true;
			this.mapsFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsFormLinkLabel_LinkClicked);
			// 
			// mapsRelf1TextBox
			// 
			resources.ApplyResources(this.mapsRelf1TextBox, "mapsRelf1TextBox");
			this.mapsRelf1TextBox.Name = "mapsRelf1TextBox";
			// 
			// mapsRelf2TextBox
			// 
			resources.ApplyResources(this.mapsRelf2TextBox, "mapsRelf2TextBox");
			this.mapsRelf2TextBox.Name = "mapsRelf2TextBox";
			// 
			// mapsCrTpTextBox
			// 
			resources.ApplyResources(this.mapsCrTpTextBox, "mapsCrTpTextBox");
			this.mapsCrTpTextBox.Name = "mapsCrTpTextBox";
			// 
			// mapsIndxTextBox
			// 
			resources.ApplyResources(this.mapsIndxTextBox, "mapsIndxTextBox");
			this.mapsIndxTextBox.Name = "mapsIndxTextBox";
			// 
			// mapsCrTpLinkLabel
			// 
			resources.ApplyResources(this.mapsCrTpLinkLabel, "mapsCrTpLinkLabel");
			this.mapsCrTpLinkLabel.Name = "mapsCrTpLinkLabel";
			this.mapsCrTpLinkLabel.TabStop = true;
			this.mapsCrTpLinkLabel.UseCompatibleTextRendering = true;
			this.mapsCrTpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsCrTpLinkLabel_LinkClicked);
			// 
			// mapsSpFm1TextBox
			// 
			resources.ApplyResources(this.mapsSpFm1TextBox, "mapsSpFm1TextBox");
			this.mapsSpFm1TextBox.Name = "mapsSpFm1TextBox";
			// 
			// mapsRelf3TextBox
			// 
			resources.ApplyResources(this.mapsRelf3TextBox, "mapsRelf3TextBox");
			this.mapsRelf3TextBox.Name = "mapsRelf3TextBox";
			// 
			// mapsTypeLinkLabel
			// 
			resources.ApplyResources(this.mapsTypeLinkLabel, "mapsTypeLinkLabel");
			this.mapsTypeLinkLabel.Name = "mapsTypeLinkLabel";
			this.mapsTypeLinkLabel.TabStop = true;
			this.mapsTypeLinkLabel.UseCompatibleTextRendering = true;
			this.mapsTypeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsTypeLinkLabel_LinkClicked);
			// 
			// mapsRelf4TextBox
			// 
			resources.ApplyResources(this.mapsRelf4TextBox, "mapsRelf4TextBox");
			this.mapsRelf4TextBox.Name = "mapsRelf4TextBox";
			// 
			// mapsIndxLinkLabel
			// 
			resources.ApplyResources(this.mapsIndxLinkLabel, "mapsIndxLinkLabel");
			this.mapsIndxLinkLabel.Name = "mapsIndxLinkLabel";
			this.mapsIndxLinkLabel.TabStop = true;
			this.mapsIndxLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mapsIndxLinkLabel_LinkClicked);
			// 
			// mapsSpFm2TextBox
			// 
			resources.ApplyResources(this.mapsSpFm2TextBox, "mapsSpFm2TextBox");
			this.mapsSpFm2TextBox.Name = "mapsSpFm2TextBox";
			// 
			// mapsProj1TextBox
			// 
			resources.ApplyResources(this.mapsProj1TextBox, "mapsProj1TextBox");
			this.mapsProj1TextBox.Name = "mapsProj1TextBox";
			// 
			// mapsGPubTextBox
			// 
			resources.ApplyResources(this.mapsGPubTextBox, "mapsGPubTextBox");
			this.mapsGPubTextBox.Name = "mapsGPubTextBox";
			// 
			// btnBack
			// 
			resources.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.Name = "btnBack";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.Name = "btnNext";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			// 
			// serialsFormTextBox
			// 
			resources.ApplyResources(this.serialsFormTextBox, "serialsFormTextBox");
			this.serialsFormTextBox.Name = "serialsFormTextBox";
			// 
			// serialsFormLinkLabel
			// 
			resources.ApplyResources(this.serialsFormLinkLabel, "serialsFormLinkLabel");
			this.serialsFormLinkLabel.Name = "serialsFormLinkLabel";
			this.serialsFormLinkLabel.TabStop = true;
			this.serialsFormLinkLabel.UseCompatibleTextRendering = true;
			this.serialsFormLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.serialsFormLinkLabel_LinkClicked);
			// 
			// InsertEdit006Dlg
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.IDOK;
			this.CancelButton = this.IDCANCEL;
			this.Controls.Add(this.booksPanel);
			this.Controls.Add(this.visMatPanel);
			this.Controls.Add(this.scoresPanel);
			this.Controls.Add(this.soundPanel);
			this.Controls.Add(this.mapsPanel);
			this.Controls.Add(this.serialsPanel);
			this.Controls.Add(this.mixedPanel);
			this.Controls.Add(this.filesPanel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.IDHELP);
			this.Controls.Add(this.IDCANCEL);
			this.Controls.Add(this.IDOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InsertEdit006Dlg";
			this.ShowInTaskbar = false;
			this.Tag = "InsertEdit006Dlg";
			this.Load += new System.EventHandler(this.InsertEdit006Dlg_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.InsertEdit006Dlg_HelpRequested);
			this.visMatPanel.ResumeLayout(false);
			this.visMatPanel.PerformLayout();
			this.soundPanel.ResumeLayout(false);
			this.soundPanel.PerformLayout();
			this.serialsPanel.ResumeLayout(false);
			this.serialsPanel.PerformLayout();
			this.scoresPanel.ResumeLayout(false);
			this.scoresPanel.PerformLayout();
			this.booksPanel.ResumeLayout(false);
			this.booksPanel.PerformLayout();
			this.filesPanel.ResumeLayout(false);
			this.filesPanel.PerformLayout();
			this.mixedPanel.ResumeLayout(false);
			this.mixedPanel.PerformLayout();
			this.mapsPanel.ResumeLayout(false);
			this.mapsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load repeats the setup done by Initialize006Variables. In edit mode, m_fieldType has by
		/// then been set by Populate006EditDlg, so the panel of the loaded field stays visible and
		/// its text is kept. In insert mode the defaults are written again.
		/// </summary>
		private void InsertEdit006Dlg_Load(object sender, System.EventArgs e)
		{
			// get a resource manager for the message string resources
			Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			// The manager must exist before Set006MaterialType and the type box handlers run,
			// since they read message strings from it. It is static, so each dialog replaces the
			// one shared by all instances.
			m_MessageStringsResourceMgr = new ResourceManager("Connex.MessageStrings", myAssembly);

			// This must be executed after the controls have been created
			SetActiveControl();
			
			// Set the 006 controls to the appropriate values
			Set006MaterialType( m_fieldType );

			// Back and Next step through existing 006 fields, so they are shown only when editing.
			if (m_bInsertDlg) {
				// In insert mode there is nothing to step through, so both buttons are hidden.
				btnBack.Visible = false;
				btnNext.Visible = false;
			} else {
				// Visibility alone does not enable them. Prepare006EditDlg enables them when there
				// is more than one 006.
				btnBack.Visible = true;
				btnNext.Visible = true;
			}
		}

		/// <summary>
		/// Same steps as the Load handler, for callers that need the panels and resources ready
		/// before the dialog is shown, for example before Prepare006EditDlg.
		/// </summary>
		public void Initialize006Variables()
		{
			// get a resource manager for the message string resources
			Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Each call replaces the static manager, so calling this and then Load creates two
			// managers for the same resource name.
			m_MessageStringsResourceMgr = new ResourceManager("Connex.MessageStrings", myAssembly);

			// Runs before Set006MaterialType, so it focuses the type box of m_fieldType as set by
			// the caller. For the sentinel value it focuses OK.
			SetActiveControl();

			// Set the material dependent controls on the type of material we're dealing with
			Set006MaterialType( m_fieldType );

			// Indicate that this is an edit dialog for the buttons
			if (m_bInsertDlg) {
				btnBack.Visible = false;
				btnNext.Visible = false;
			} else {
				btnBack.Visible = true;
				btnNext.Visible = true;
			}
		}

		/// <summary>
		/// Does not set e.Cancel, so focus may leave a box holding a wrong code. Instead, OK is
		/// disabled and an error icon marks the box. Tag records whether the last check passed.
		/// </summary>
		private void txtBoxEmpty_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only the eight type boxes have this handler attached, so the sender is always a
			// TextBox.
			TextBox tbMedia = (TextBox)sender;

			// ValidateMediaType checks against m_fieldType, not against the panel the box belongs
			// to. The two match only while Set006MaterialType has set m_fieldType to the visible
			// panel.
			if (!ValidateMediaType(tbMedia)) {
				tbMedia.Tag = false;
				// The text under Insert006ErrorType is shown as the error icon's tooltip.
				string sBadMedia = m_MessageStringsResourceMgr.GetString("Insert006ErrorType",CI);
				errorProvider1.SetError(tbMedia, sBadMedia);
				// OK stays disabled until a check on a type box passes again or
				// Clear006PanelIfUnknown sets it.
				IDOK.Enabled = false;
			} else {
				tbMedia.Tag = true;
				// An empty string removes the error icon from this box.
				errorProvider1.SetError(tbMedia, "");
				IDOK.Enabled = true;
			}
		}

		/// <summary>
		/// Same check on every change of text, so OK follows the code as it is typed. OK's state
		/// reflects only the most recent check of whichever type box fired.
		/// </summary>
		private void txtBox_TextChanged(object sender, System.EventArgs e)
		{
			// Setting a type box's Text in code also raises this event, so Set006MaterialType and
			// Populate006EditDlg trigger it as well as typing does.
			TextBox tbMedia = (TextBox)sender;

			// Typing a second character, as in aa, fails the exact match and disables OK at once.
			if (!ValidateMediaType(tbMedia)) {
				tbMedia.Tag = false;
				string sBadMedia = m_MessageStringsResourceMgr.GetString("Insert006ErrorType",CI);
				errorProvider1.SetError(tbMedia, sBadMedia);
				IDOK.Enabled = false;
			} else {
				tbMedia.Tag = true;
				errorProvider1.SetError(tbMedia, "");
				IDOK.Enabled = true;
			}
		}

		/// <summary>
		/// Puts focus on the type box of the current panel, or on OK when m_fieldType matches no
		/// panel.
		/// </summary>
		private void SetActiveControl()
		{
			// Switches on m_fieldType, so it must run after Populate006EditDlg or
			// Clear006PanelIfUnknown when the type can change, as in the navigation handlers.
			switch(m_fieldType) {
				case Utility.RecordMediaType.ALABooks:
					this.ActiveControl = booksTypeTextBox;
					break;
				case Utility.RecordMediaType.ALAFiles:
					this.ActiveControl = filesTypeTextBox;
					break;
				case Utility.RecordMediaType.ALAMaps:
					this.ActiveControl = mapsTypeTextBox;
					break;
				case Utility.RecordMediaType.ALAMixed:
					this.ActiveControl = mixedTypeTextBox;
					break;
				case Utility.RecordMediaType.ALAScores:
					this.ActiveControl = scoresTypeTextBox;
					break;
				case Utility.RecordMediaType.ALASerials:
					this.ActiveControl = serialsTypeTextBox;
					break;
				case Utility.RecordMediaType.ALASounds:
					this.ActiveControl = soundTypeTextBox;
					break;
				case Utility.RecordMediaType.ALAVisMat:
					this.ActiveControl = visMatTypeTextBox;
					break;
				// Covers NotSpecified and the sentinel value set in the constructor, since neither
				// has a panel.
				default:
					this.ActiveControl = IDOK;
					break;
			}
		}

		/// <summary>
		/// Must be called before Initialize006Variables, Load and Prepare006EditDlg, which all
		/// branch on this flag.
		/// </summary>
		public void Set006DialogType(bool bInsertDlg)
		{
			// Only stores the flag. Nothing is redrawn until Set006MaterialType or the button
			// logic runs again.
			m_bInsertDlg = bInsertDlg;
		}

		/// <summary>
		/// Shows only the panel for fieldType and makes it the current type. All panels are hidden
		/// first, so at most one is visible. With a value that matches no case, none is shown and
		/// m_fieldType keeps its old value. Always returns true.
		/// </summary>
		private bool Set006MaterialType(Utility.RecordMediaType fieldType)
		{
			// Make all the panels invisible for any material type.
			visMatPanel.Visible = false;
			// Every panel is hidden, including the current one, so a call with an unmatched type
			// leaves the form with no panel.
			soundPanel.Visible = false;
			serialsPanel.Visible = false;
			scoresPanel.Visible = false;
			filesPanel.Visible = false;
			mixedPanel.Visible = false;
			mapsPanel.Visible = false;
			booksPanel.Visible = false;

			// The title is the insert or edit prefix followed by the material name from the
			// message resources.
			string sTypeTitle = m_MessageStringsResourceMgr.GetString("Insert006InsertTitle",CI);
			// The edit prefix replaces the insert prefix. Each case then adds its material name.
			if (!m_bInsertDlg) {
				sTypeTitle = m_MessageStringsResourceMgr.GetString("Insert006EditTitle",CI);
			}

			// The cases set m_fieldType before writing any default text, so the TextChanged check
			// on the type box sees the new type.
			switch(fieldType) {
				case Utility.RecordMediaType.ALABooks:
					booksPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALABooks;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006BookTitle",CI);
					// Defaults are written only when inserting. m_fieldType is set just above, so
					// the TextChanged check on the type box accepts the default code and enables
					// OK.
					if (m_bInsertDlg) {
						// a is one of the two books codes ValidateMediaType accepts, so OK stays
						// enabled.
						booksTypeTextBox.Text = "a";
						booksConfTextBox.Text = "0";
						booksFestTextBox.Text = "0";
						booksIndxTextBox.Text = "0";
						booksLitFTextBox.Text = "0";
					}
					break;

				case Utility.RecordMediaType.ALAFiles:
					filesPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALAFiles;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006FileTitle",CI);
					if (m_bInsertDlg) {
						// m is the only files code accepted, so this default always passes the
						// check.
						filesTypeTextBox.Text = "m";
						filesFileTextBox.Text = "u";
						// This box starts with ∎ rather than empty. GetDialogData writes a
						// non-empty box as is, whereas an empty box would become a space.
						filesFormTextBox.Text = "∎";
					}
					break;

				case Utility.RecordMediaType.ALAMaps:
					mapsPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALAMaps;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006MapTitle",CI);
					if (m_bInsertDlg) {
						// e passes the maps check. CrTp and Indx receive defaults, and every other
						// maps box is left as it was.
						mapsTypeTextBox.Text = "e";
						mapsCrTpTextBox.Text = "a";
						mapsIndxTextBox.Text = "0";
					}
					break;

				case Utility.RecordMediaType.ALAMixed:
					mixedPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALAMixed;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006MixedTitle",CI);
					if (m_bInsertDlg) {
						// p is the only mixed code. The Form box gets no default, so GetDialogData
						// writes a space at offset 6.
						mixedTypeTextBox.Text = "p";
					}
					break;

				case Utility.RecordMediaType.ALAScores:
					scoresPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALAScores;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006ScoreTitle",CI);
					if (m_bInsertDlg) {
						// c passes the scores check. LTxt1 gets n, and the other scores boxes keep
						// their text.
						scoresTypeTextBox.Text = "c";
						scoresLTxt1TextBox.Text = "n";
					}
					break;

				case Utility.RecordMediaType.ALASerials:
					serialsPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALASerials;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006SerialTitle",CI);
					if (m_bInsertDlg) {
						// s is one of the two serials codes; the other, a, is mapped to books by
						// GetMediaType when the field is reread.
						serialsTypeTextBox.Text = "s";
						serialsConfTextBox.Text = "∎";
						serialsSLTextBox.Text = "0";
						serialsFreqTextBox.Text = "∎";
						serialsReglTextBox.Text = "∎";
					}
					break;

				case Utility.RecordMediaType.ALASounds:
					soundPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALASounds;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006SoundTitle",CI);
					if (m_bInsertDlg) {
						// j passes the sounds check. Comp1 and Comp2 together fill offsets 1 and
						// 2.
						soundTypeTextBox.Text = "j";
						soundFMusTextBox.Text = "n";
						soundComp1TextBox.Text = "u";
						soundComp2TextBox.Text = "u";
						soundPartTextBox.Text = "n";
						soundTrArTextBox.Text = "n";
					}
					break;

				case Utility.RecordMediaType.ALAVisMat:
					visMatPanel.Visible = true;
					m_fieldType = Utility.RecordMediaType.ALAVisMat;
					this.Text = sTypeTitle + m_MessageStringsResourceMgr.GetString("Insert006VisMatTitle",CI);
					if (m_bInsertDlg) {
						// g is one of four visual materials codes. The four ∎ defaults cover Time
						// offsets 1 to 3 and TMat at offset 16.
						visMatTypeTextBox.Text = "g";
						visMatTechTextBox.Text = "n";
						visMatTMatTextBox.Text = "∎";
						visMatTime1TextBox.Text = "∎";
						visMatTime2TextBox.Text = "∎";
						visMatTime3TextBox.Text = "∎";
					}
					break;
			}
			// Callers never get false, so the return value carries no information.
			return true;
		}

		/// <summary>
		/// Help does not validate the type box, because IDHELP has CausesValidation set to false.
		/// </summary>
		private void IDHELP_Click(object sender, System.EventArgs e)
		{
			// The form's Tag, set to InsertEdit006Dlg in InitializeComponent, is the help context
			// key.
			ClientHelp.ShowContextHelp(this, this.Tag.ToString());
		}

		private void InsertEdit006Dlg_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Pressing F1 anywhere on the form reaches this handler and opens the same context
			// help as the Help button.
			ClientHelp.ShowContextHelp(this, this.Tag.ToString());
			// Marking the request handled stops it from going on to parent controls.
			hlpevent.Handled = true;	
		}
		// SERIALS
		// open the help page for the field element in the browser
		private void open006FieldHelpLink(string sLinkText)
		{
			// The configured URL is a format string whose {0} receives the element code. The page
			// depends only on that code, so for example every panel's form link opens the same
			// page.
			LaunchAssociatedApplication.LaunchBrowser(string.Format(Utility.GetWebLinksURL("FieldHelpLinks", "FixedFieldHelpPath"), sLinkText));
		}

		/// <summary>
		/// Each handler passes a fixed lower-case element code, and open006FieldHelpLink inserts it
		/// into the configured URL.
		/// </summary>
		private void serialsTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("type");
		}

		private void serialsFreqLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("freq");
		}

		private void serialsReglLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("regl");
		}

		private void serialsISSNLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Offset 3 of a serials field. The page key issn is used only by this panel.
			open006FieldHelpLink("issn");
		}

		private void serialsSrTpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("srtp");
		}

		private void serialsOrigLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("orig");
		}

		private void serialsFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}

		private void serialsEntWLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("entw");
		}

		private void serialsContLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("cont");
		}

		private void serialsGPubLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("gpub");
		}

		private void serialsConfLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("conf");
		}

		private void serialsAlphLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("alph");
		}

		private void serialsSLLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The SL element opens the page keyed succ.
			open006FieldHelpLink("succ");
		}
		// SCORES
		private void scoresTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The type page is shared by all eight panels, since the URL depends only on the code.
			open006FieldHelpLink("type");
		}

		private void scoresCompLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the comp page, which the sounds panel also uses for its Comp boxes at offsets
			// 1 and 2.
			open006FieldHelpLink("comp");
		}

		private void scoresFMusLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("fmus");
		}

		private void scoresAudnLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("audn");
		}

		private void scoresPartLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("part");
		}

		private void scoresTrArLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("trar");
		}

		private void scoresFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}

		private void scoresAccMLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The AccM label covers all six AccM boxes, offsets 7 to 12.
			open006FieldHelpLink("accm");
		}

		private void scoresLTxtLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("ltxt");
		}
		// FILES
		private void filesTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("type");
		}

		private void filesAudnLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("audn");
		}

		private void filesFileLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The file element sits at offset 9 of a files field and has a default of u in insert
			// mode.
			open006FieldHelpLink("file");
		}

		private void filesGPubLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("gpub");
		}

		private void filesFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}
		// MIXED
		private void mixedTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The mixed panel has only these two links, matching its two boxes at offsets 0 and 6.
			open006FieldHelpLink("type");
		}

		private void mixedFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}
		// MAPS
		private void mapsTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("type");
		}

		private void mapsRelfLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// One link covers the four Relf boxes at offsets 1 to 4.
			open006FieldHelpLink("relf");
		}

		private void mapsProjLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("proj");
		}

		private void mapsCrTpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("crtp");
		}

		private void mapsGPubLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("gpub");
		}

		private void mapsFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}

		private void mapsIndxLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("indx");
		}

		private void mapsSpFmLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The SpFm boxes fill offsets 16 and 17 of a maps field.
			open006FieldHelpLink("spfm");
		}
		// BOOKS
		private void booksTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("type");
		}

		private void booksIllsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// One link covers the four Ills boxes, offsets 1 to 4.
			open006FieldHelpLink("ills");
		}

		private void booksAudnLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("audn");
		}

		private void booksFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}

		private void booksContLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("cont");
		}

		private void booksGPubLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("gpub");
		}

		private void booksConfLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("conf");
		}

		private void booksFestLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("fest");
		}

		private void booksIndxLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("indx");
		}

		private void booksLitFLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("litf");
		}

		private void booksBiogLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("biog");
		}
		// VISUAL MATERIALS
		private void visMatTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("type");
		}

		private void visMatTimeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The time page covers all three Time boxes.
			open006FieldHelpLink("time");
		}

		private void visMatAudnLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("audn");
		}

		private void visMatGPubLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("gpub");
		}

		private void visMatFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}

		private void visMatTMatLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("tmat");
		}

		private void visMatTechLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("tech");
		}
		// SOUND CHARACTERISTICS
		private void soundTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("type");
		}

		private void soundCompLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("comp");
		}

		private void soundFMusLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("fmus");
		}

		private void soundPartLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("part");
		}

		private void soundTrArlinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The label field is spelled soundTrArlinkLabel, and the designer wiring uses that
			// same name.
			open006FieldHelpLink("trar");
		}

		private void soundAudnLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("audn");
		}

		private void soundFormLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("form");
		}

		private void soundAccMLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("accm");
		}

		private void soundLTxtLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			open006FieldHelpLink("ltxt");
		}

		/// <summary>
		/// Used only by GetDialogData to turn one box's text into its piece of the 006 string.
		/// </summary>
		private string Format006FieldCharacter(string sFieldChar)
		{
			// Only an empty box is replaced, by one space, so its position is kept. Text longer
			// than one character is appended whole and shifts every later position.
			if (sFieldChar.Length == 0) {
				// For example an empty Audn box becomes one space at offset 5, so the offsets that
				// follow keep their places.
				sFieldChar = " ";
			}
			// A box holding ∎ returns ∎ unchanged, so that character is written into the string as
			// is.
			return sFieldChar;
		}

		/// <summary>
		/// Exact, case-sensitive match against the codes allowed for the current m_fieldType. Empty
		/// text, extra characters or a type not listed all give false.
		/// </summary>
		private bool ValidateMediaType(TextBox tb)
		{
			// Starts false, so a type with no case below, such as NotSpecified, rejects every
			// text.
			bool bValid = false;

			// The accepted sets overlap only for a, which both books and serials allow.
			switch(m_fieldType) {
				case Utility.RecordMediaType.ALABooks:
					if ((tb.Text == "a") || (tb.Text == "t")) {
						bValid = true;
					}
					break;
				case Utility.RecordMediaType.ALAFiles:
					if (tb.Text == "m") {
						bValid = true;
					}
					break;
				case Utility.RecordMediaType.ALAMaps:
					if ((tb.Text == "e") || (tb.Text == "f")) {
						bValid = true;
					}
					break;
				case Utility.RecordMediaType.ALAScores:
					if ((tb.Text == "c") || (tb.Text == "d")) {
						bValid = true;
					}
					break;
				case Utility.RecordMediaType.ALASounds:
					if ((tb.Text == "i") || (tb.Text == "j")) {
						bValid = true;
					}
					break;
				case Utility.RecordMediaType.ALASerials:
					if ((tb.Text == "s") || (tb.Text == "a")) {
						bValid = true;
					}
					break;
				case Utility.RecordMediaType.ALAVisMat:
					// Visual materials is the only type with four accepted codes.
					if ((tb.Text == "g") || (tb.Text == "k") || (tb.Text == "o") || (tb.Text == "r")) {
						bValid = true;
					}
					break;
				case Utility.RecordMediaType.ALAMixed:
					if (tb.Text == "p") {
						bValid = true;
					}
					break;
			}
			return bValid;
		}

		/// <summary>
		/// Maps the first character of a stored field to its material type. Empty text or an
		/// unlisted code gives NotSpecified. Unlike ValidateMediaType, a maps only to books.
		/// </summary>
		private Utility.RecordMediaType GetMediaType(string sFieldText)
		{
			// NotSpecified is also what Clear006PanelIfUnknown tests for to hide the panels.
			Utility.RecordMediaType fieldType = Utility.RecordMediaType.NotSpecified;
			
			// Guards Substring against empty text, for example when FindNext006InRecord returns ""
			// for a record with no 006.
			if (sFieldText.Length > 0) {
				// Only the first character counts, and the match is case-sensitive, so a field
				// starting with A maps to NotSpecified.
				switch(sFieldText.Substring(0,1)) {
					case "a":
					case "t":
						fieldType = Utility.RecordMediaType.ALABooks;
						break;
					case "m":
						fieldType = Utility.RecordMediaType.ALAFiles;
						break;
					case "e":
					case "f":
						fieldType = Utility.RecordMediaType.ALAMaps;
						break;
					case "c":
					case "d":
						fieldType = Utility.RecordMediaType.ALAScores;
						break;
					case "i":
					case "j":
						fieldType = Utility.RecordMediaType.ALASounds;
						break;
					case "s":
						fieldType = Utility.RecordMediaType.ALASerials;
						break;
					case "g":
					case "k":
					case "o":
					case "r":
						fieldType = Utility.RecordMediaType.ALAVisMat;
						break;
					case "p":
						fieldType = Utility.RecordMediaType.ALAMixed;
						break;
				}
			}
			return fieldType;
		}

		/// <summary>
		/// Used only for edit dialogs, after Set006DialogType(false) and after appDesktop has been
		/// set.
		/// </summary>
		public void Prepare006EditDlg()
		{
			// In insert mode nothing is read from the record.
			if (!m_bInsertDlg) {
				// Requires appDesktop to be set and m_MessageStringsResourceMgr to exist, from
				// Initialize006Variables or Load, because Populate006EditDlg calls
				// Set006MaterialType, which reads message strings.
				CatRecord cr = m_appDesktop.m_RecordManager.GetActiveRecord();
				// Passing false finds the 006 at or after the editor's active item, so a 006 that
				// is already selected is the one opened.
				string sFieldText = FindNext006InRecord(false, cr);
	
				// Load the fields into the 006 edit dialog
				Populate006EditDlg( sFieldText );

				// Allow the user to skip forward through all of the 006's if there's more than one
				if (Count006InRecord() > 1) {
					// The buttons are only ever enabled here, never disabled; with one 006 or none
					// they keep the state they had before.
					btnBack.Enabled = true;
					// For example, with three 006 entries both buttons are enabled; with one they
					// keep whatever Enabled state the designer resources gave them.
					btnNext.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Used only by Populate006EditDlg, once per box.
		/// </summary>
		private string FormatDialogCharacter(string sFieldString)
		{
			// Inverse of Format006FieldCharacter: a blank position is shown as an empty box, which
			// GetDialogData turns back into a space.
			if (sFieldString == " ") {
				// Only a single space is blanked. Any other character, including ∎, is shown as it
				// is stored.
				sFieldString = "";
			}
			return sFieldString;
		}
		
		/// <summary>
		/// Fills the panel for the stored field's type from its fixed offsets. Positions for which
		/// the panel has no box are skipped.
		/// </summary>
		private void Populate006EditDlg( string sFieldText )
		{
			// Extract all of the text box items
			string sEditStringBuffer;

			// Empty text, or text whose first character maps to no material type, leaves the
			// panels and boxes as they were.
			if (sFieldText.Length > 0) {
				// Short fields are padded with spaces to 18 so the fixed offsets up to 17 never
				// run past the end. A 10-character field gets 8 trailing spaces, which
				// FormatDialogCharacter then shows as empty boxes. Longer text is kept whole, and
				// characters past offset 17 are ignored.
				if (sFieldText.Length < FIELD_LENGTH) {
					// Padding makes every Substring call below safe, because each reads one
					// character at an offset from 0 to 17.
					sEditStringBuffer = sFieldText + new string(' ', FIELD_LENGTH - sFieldText.Length);
				} else {
					// A field of 18 or more characters is used as is. Characters past offset 17
					// are not read, and GetDialogData does not write them back.
					sEditStringBuffer = sFieldText;
				}

				// Get the material type to set the material specific fields up
				Utility.RecordMediaType fieldType = GetMediaType(sEditStringBuffer);
				// The panel switch must run before any type box is filled. It sets m_fieldType,
				// and assigning a type box's Text fires txtBox_TextChanged, which checks the new
				// text against m_fieldType. If the boxes were filled first, a valid code from the
				// stored field would be flagged as wrong and OK would be disabled.
				if (fieldType == Utility.RecordMediaType.ALABooks) {
					// Set006MaterialType sets the title and shows the panel; with m_bInsertDlg
					// false here, it writes no defaults.
					Set006MaterialType(Utility.RecordMediaType.ALABooks);
					booksTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					booksIlls1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(1,1));
					booksIlls2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(2,1));
					booksIlls3TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(3,1));
					booksIlls4TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(4,1));
					booksAudnTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(5,1));
					booksFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(6,1));
					booksCont1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(7,1));
					booksCont2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(8,1));
					booksCont3TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(9,1));
					booksCont4TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(10,1));
					booksGPubTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(11,1));
					booksConfTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(12,1));
					booksFestTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(13,1));
					booksIndxTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(14,1));
					// skip 15
					booksLitFTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(16,1));
					// Books fill 17 of the 18 offsets; only offset 15 has no box.
					booksBiogTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(17,1));
				} else if (fieldType == Utility.RecordMediaType.ALAFiles) {
					Set006MaterialType(Utility.RecordMediaType.ALAFiles);
					// Files use only offsets 0, 5, 6, 9 and 11. The other boxes of the panel are
					// not touched.
					filesTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					filesAudnTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(5,1));
					filesFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(6,1));
					filesFileTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(9,1));
					filesGPubTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(11,1));
				} else if (fieldType == Utility.RecordMediaType.ALAMaps) {
					Set006MaterialType(Utility.RecordMediaType.ALAMaps);
					mapsTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					mapsRelf1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(1,1));
					mapsRelf2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(2,1));
					mapsRelf3TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(3,1));
					mapsRelf4TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(4,1));
					mapsProj1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(5,1));
					mapsProj2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(6,1));
					// skip 7
					mapsCrTpTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(8,1));
					// skip 9..10
					mapsGPubTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(11,1));
					mapsFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(12,1));
					// skip 13
					mapsIndxTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(14,1));
					// skip 15
					mapsSpFm1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(16,1));
					mapsSpFm2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(17,1));				
				} else if (fieldType == Utility.RecordMediaType.ALAMixed) {
					Set006MaterialType(Utility.RecordMediaType.ALAMixed);
					// Mixed reads only offsets 0 and 6.
					mixedTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					// skip 1..5
					mixedFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(6,1));
					// skip 7..17
				} else if (fieldType == Utility.RecordMediaType.ALAScores) {
					Set006MaterialType(Utility.RecordMediaType.ALAScores);
					scoresTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					scoresComp1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(1,1));
					scoresComp2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(2,1));
					scoresFMusTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(3,1));
					scoresPartTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(4,1));
					scoresAudnTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(5,1));
					scoresFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(6,1));
					scoresAccM1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(7,1));
					scoresAccM2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(8,1));
					scoresAccM3TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(9,1));
					scoresAccM4TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(10,1));
					scoresAccM5TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(11,1));
					scoresAccM6TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(12,1));
					scoresLTxt1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(13,1));
					scoresLTxt2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(14,1));
					// skip 15
					scoresTrArTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(16,1));
					// skip 17
				} else if (fieldType == Utility.RecordMediaType.ALASerials) {
					Set006MaterialType(Utility.RecordMediaType.ALASerials);
					// Offsets 13 to 15 are skipped here, and GetDialogData writes three spaces
					// there.
					serialsTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					serialsFreqTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(1,1));
					serialsReglTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(2,1));
					serialsISSNTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(3,1));
					serialsSrTpTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(4,1));
					serialsOrigTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(5,1));
					serialsFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(6,1));
					serialsEntWTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(7,1));
					serialsCont1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(8,1));
					serialsCont2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(9,1));
					serialsCont3TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(10,1));
					serialsGPubTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(11,1));
					serialsConfTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(12,1));
					// skip 13..15
					serialsAlphTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(16,1));
					serialsSLTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(17,1));
				} else if (fieldType == Utility.RecordMediaType.ALASounds) {
					Set006MaterialType(Utility.RecordMediaType.ALASounds);
					soundTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					soundComp1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(1,1));
					soundComp2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(2,1));
					soundFMusTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(3,1));
					soundPartTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(4,1));
					soundAudnTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(5,1));
					soundFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(6,1));
					soundAccM1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(7,1));
					soundAccm2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(8,1));
					soundAccm3TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(9,1));
					soundAccm4TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(10,1));
					soundAccm5TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(11,1));
					soundAccm6TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(12,1));
					soundLTxt1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(13,1));
					soundLTxt2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(14,1));
					// skip 15
					soundTrArTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(16,1));
					// skip 17
				} else if (fieldType == Utility.RecordMediaType.ALAVisMat) {
					Set006MaterialType(Utility.RecordMediaType.ALAVisMat);
					// Selects the type box's current text before it is replaced.
					visMatTypeTextBox.SelectAll();
					visMatTypeTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(0,1));
					visMatTime1TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(1,1));
					visMatTime2TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(2,1));
					visMatTime3TextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(3,1));
					// skip 4
					visMatAudnTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(5,1));
					// skip 6..10
					visMatGPubTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(11,1));
					visMatFormTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(12,1));
					// skip 13..15
					visMatTMatTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(16,1));
					visMatTechTextBox.Text = FormatDialogCharacter(sEditStringBuffer.Substring(17,1));
				}
			}
		}

		/// <summary>
		/// Builds the 006 data from the boxes of the panel for m_fieldType.
		/// </summary>
		public string GetDialogData()
		{
			// The builder grows only through the one branch that matches m_fieldType.
			StringBuilder sb = new StringBuilder();

			// Every branch must write the same offsets that Populate006EditDlg reads, filling
			// undefined positions with spaces. The files branch, for example, adds
			// 1+4+1+1+2+1+1+1+6 = 18 characters. For a type that matches no branch the result is
			// an empty string.
			if (m_fieldType == Utility.RecordMediaType.ALABooks) {
				// Books: 15 boxes, one space and 2 more boxes give 18 characters when each box
				// holds at most one character.
				sb.Append(Format006FieldCharacter(booksTypeTextBox.Text));
				sb.Append(Format006FieldCharacter(booksIlls1TextBox.Text));
				sb.Append(Format006FieldCharacter(booksIlls2TextBox.Text));
				sb.Append(Format006FieldCharacter(booksIlls3TextBox.Text));
				sb.Append(Format006FieldCharacter(booksIlls4TextBox.Text));
				sb.Append(Format006FieldCharacter(booksAudnTextBox.Text));
				sb.Append(Format006FieldCharacter(booksFormTextBox.Text));
				sb.Append(Format006FieldCharacter(booksCont1TextBox.Text));
				sb.Append(Format006FieldCharacter(booksCont2TextBox.Text));
				sb.Append(Format006FieldCharacter(booksCont3TextBox.Text));
				sb.Append(Format006FieldCharacter(booksCont4TextBox.Text));
				sb.Append(Format006FieldCharacter(booksGPubTextBox.Text));
				sb.Append(Format006FieldCharacter(booksConfTextBox.Text));
				sb.Append(Format006FieldCharacter(booksFestTextBox.Text));
				sb.Append(Format006FieldCharacter(booksIndxTextBox.Text));
				// Offset 15 is always written as a space, even if the stored field had something
				// else there.
				sb.Append(' ', 1);						// Undefined	15
				sb.Append(Format006FieldCharacter(booksLitFTextBox.Text));
				sb.Append(Format006FieldCharacter(booksBiogTextBox.Text));
			} else if (m_fieldType == Utility.RecordMediaType.ALAFiles) {
				sb.Append(Format006FieldCharacter(filesTypeTextBox.Text));
				sb.Append(' ', 4);						// Undefined	1-4
				sb.Append(Format006FieldCharacter(filesAudnTextBox.Text));
				sb.Append(Format006FieldCharacter(filesFormTextBox.Text));
				sb.Append(' ', 2);						// Undefined	7-8
				sb.Append(Format006FieldCharacter(filesFileTextBox.Text));
				sb.Append(' ', 1);						// Undefined	10
				sb.Append(Format006FieldCharacter(filesGPubTextBox.Text));
				sb.Append(' ', 6);						// Undefined	12-17
			} else if (m_fieldType == Utility.RecordMediaType.ALAMaps) {
				// Maps: 7 boxes, 1 space, 1 box, 2 spaces, 2 boxes, 1 space, 1 box, 1 space and 2
				// boxes give 18.
				sb.Append(Format006FieldCharacter(mapsTypeTextBox.Text));
				sb.Append(Format006FieldCharacter(mapsRelf1TextBox.Text));
				sb.Append(Format006FieldCharacter(mapsRelf2TextBox.Text));
				sb.Append(Format006FieldCharacter(mapsRelf3TextBox.Text));
				sb.Append(Format006FieldCharacter(mapsRelf4TextBox.Text));
				sb.Append(Format006FieldCharacter(mapsProj1TextBox.Text));
				sb.Append(Format006FieldCharacter(mapsProj2TextBox.Text));
				sb.Append(' ', 1);						// Undefined	7
				sb.Append(Format006FieldCharacter(mapsCrTpTextBox.Text));
				sb.Append(' ', 2);						// Undefined	9-10
				sb.Append(Format006FieldCharacter(mapsGPubTextBox.Text));
				sb.Append(Format006FieldCharacter(mapsFormTextBox.Text));
				sb.Append(' ', 1);						// Undefined	13
				sb.Append((Format006FieldCharacter(mapsIndxTextBox.Text)));
				sb.Append(' ', 1);						// Undefined	15
				sb.Append(Format006FieldCharacter(mapsSpFm1TextBox.Text));
				sb.Append(Format006FieldCharacter(mapsSpFm2TextBox.Text));
			} else if (m_fieldType == Utility.RecordMediaType.ALAMixed) {
				// Mixed: 1 box, 5 spaces, 1 box and 11 spaces give 18.
				sb.Append(Format006FieldCharacter(mixedTypeTextBox.Text));
				sb.Append(' ', 5);						// Undefined 1-5
				sb.Append(Format006FieldCharacter(mixedFormTextBox.Text));
				sb.Append(' ', 11);						// Undefined 7-17
			} else if (m_fieldType == Utility.RecordMediaType.ALAScores) {
				// Scores: 15 boxes, a space, the TrAr box and a final space give 18.
				sb.Append(Format006FieldCharacter(scoresTypeTextBox.Text));
				sb.Append(Format006FieldCharacter(scoresComp1TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresComp2TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresFMusTextBox.Text));
				sb.Append(Format006FieldCharacter(scoresPartTextBox.Text));
				sb.Append(Format006FieldCharacter(scoresAudnTextBox.Text));
				sb.Append(Format006FieldCharacter(scoresFormTextBox.Text));
				sb.Append(Format006FieldCharacter(scoresAccM1TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresAccM2TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresAccM3TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresAccM4TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresAccM5TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresAccM6TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresLTxt1TextBox.Text));
				sb.Append(Format006FieldCharacter(scoresLTxt2TextBox.Text));
				sb.Append(' ', 1);						// Undefined	15
				sb.Append(Format006FieldCharacter(scoresTrArTextBox.Text));
				sb.Append(' ', 1);						// Undefined	17
			} else if (m_fieldType == Utility.RecordMediaType.ALASerials) {
				// Serials: 13 boxes, 3 spaces and 2 boxes give 18.
				sb.Append(Format006FieldCharacter(serialsTypeTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsFreqTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsReglTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsISSNTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsSrTpTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsOrigTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsFormTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsEntWTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsCont1TextBox.Text));
				sb.Append(Format006FieldCharacter(serialsCont2TextBox.Text));
				sb.Append(Format006FieldCharacter(serialsCont3TextBox.Text));
				sb.Append(Format006FieldCharacter(serialsGPubTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsConfTextBox.Text));
				sb.Append(' ', 3);						// Undefined	13-15
				sb.Append(Format006FieldCharacter(serialsAlphTextBox.Text));
				sb.Append(Format006FieldCharacter(serialsSLTextBox.Text));
			} else if (m_fieldType == Utility.RecordMediaType.ALASounds) {
				// Sounds follow the same layout as scores, 15 + 1 + 1 + 1 = 18.
				sb.Append(Format006FieldCharacter(soundTypeTextBox.Text));
				sb.Append(Format006FieldCharacter(soundComp1TextBox.Text));
				sb.Append(Format006FieldCharacter(soundComp2TextBox.Text));
				sb.Append(Format006FieldCharacter(soundFMusTextBox.Text));
				sb.Append(Format006FieldCharacter(soundPartTextBox.Text));
				sb.Append(Format006FieldCharacter(soundAudnTextBox.Text));
				sb.Append(Format006FieldCharacter(soundFormTextBox.Text));
				sb.Append(Format006FieldCharacter(soundAccM1TextBox.Text));
				sb.Append(Format006FieldCharacter(soundAccm2TextBox.Text));
				sb.Append(Format006FieldCharacter(soundAccm3TextBox.Text));
				sb.Append(Format006FieldCharacter(soundAccm4TextBox.Text));
				sb.Append(Format006FieldCharacter(soundAccm5TextBox.Text));
				sb.Append(Format006FieldCharacter(soundAccm6TextBox.Text));
				sb.Append(Format006FieldCharacter(soundLTxt1TextBox.Text));
				sb.Append(Format006FieldCharacter(soundLTxt2TextBox.Text));
				sb.Append(' ', 1);						// Undefined	15
				sb.Append(Format006FieldCharacter(soundTrArTextBox.Text));
				sb.Append(' ', 1);						// Undefined	17
			} else if (m_fieldType == Utility.RecordMediaType.ALAVisMat) {
				// Visual materials: 4 boxes, 1 space, 1 box, 5 spaces, 2 boxes, 3 spaces and 2
				// boxes give 18.
				sb.Append(Format006FieldCharacter(visMatTypeTextBox.Text));
				sb.Append(Format006FieldCharacter(visMatTime1TextBox.Text));
				sb.Append(Format006FieldCharacter(visMatTime2TextBox.Text));
				sb.Append(Format006FieldCharacter(visMatTime3TextBox.Text));
				sb.Append(' ', 1);						// Undefined	4
				sb.Append(Format006FieldCharacter(visMatAudnTextBox.Text));
				sb.Append(' ', 5);						// Undefined	6-10
				sb.Append(Format006FieldCharacter(visMatGPubTextBox.Text));
				sb.Append(Format006FieldCharacter(visMatFormTextBox.Text));
				sb.Append(' ', 3);						// Undefined	13-15
				sb.Append(Format006FieldCharacter(visMatTMatTextBox.Text));
				sb.Append(Format006FieldCharacter(visMatTechTextBox.Text));
			}

			// The string is returned without any check on the type box, so callers get it even
			// when its code failed validation.
			return sb.ToString();
		}

		/// <summary>
		/// Click runs before the form closes through DialogResult OK, so the flag is already set
		/// when ShowDialog returns.
		/// </summary>
		private void IDOK_Click(object sender, System.EventArgs e)
		{
			// Read by callers through bOKClicked; the button's DialogResult closes the dialog. It
			// is set only here, so Cancel or closing the window leaves it false.
			m_bOKClicked = true;
		}

		/// <summary>
		/// The steps are save, move, refill, and Clear006PanelIfUnknown has to run after
		/// Populate006EditDlg.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Get the dialog data that's not saved yet
			string sDialogData = GetDialogData();

			// Save the current dialog data into the 006 item
			StringBuilder sbData = new StringBuilder();
			// The builder only copies the string, so what is saved is exactly GetDialogData's
			// result.
			sbData.Append(sDialogData);

			// Get the current active item to save the data to
			CatRecord cr = m_appDesktop.m_RecordManager.GetActiveRecord();
			// The current data is saved into the editor's active item before FindPrev006InRecord
			// moves that item. Doing it afterwards would write this panel's text over the
			// neighbouring 006.
			int iIndex = cr.GetEditorActiveIndex();
			// An empty result means no panel was active, for example after moving onto a field of
			// unknown type, so nothing is written.
			if (sDialogData.Length > 0) {
				// The text replaces the content of the item at the editor's active index, which
				// FindNext006InRecord or FindPrev006InRecord set to the 006 being shown.
				cr.EditorEditField(iIndex, sbData.ToString());
			}

			// Now get the previous 006 in the record to display on the dialog
			string sFieldText = FindPrev006InRecord(cr);

			// Display the previous 006 field in the 006 data dialog
			Populate006EditDlg( sFieldText );
			// Populate006EditDlg leaves the old panel and type in place for an unknown field. This
			// call hides them so the next click does not save the old panel's text over that
			// field.
			Clear006PanelIfUnknown( sFieldText );
			// The field found may be of another material type, so focus goes to the type box of
			// whichever panel is now visible.
			SetActiveControl();
		}

		/// <summary>
		/// Mirrors btnBack_Click, calling FindNext006InRecord with true so the 006 currently shown
		/// is skipped.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Get the dialog data that's not saved yet
			string sDialogData = GetDialogData();

			// Save the current dialog data into the 006 item
			StringBuilder sbData = new StringBuilder();
			// Copied into a builder in the same way as in btnBack_Click.
			sbData.Append(sDialogData);

			// Get the current active item to save the data to
			CatRecord cr = m_appDesktop.m_RecordManager.GetActiveRecord();
			// Same order as in btnBack_Click: save to the active item first, then move it.
			int iIndex = cr.GetEditorActiveIndex();
			if (sDialogData.Length > 0) {
				// Written before the search, while the active index still points at the 006 being
				// shown.
				cr.EditorEditField(iIndex, sbData.ToString());
			}

			// Now get the next 006 in the record to display on the dialog
			string sFieldText = FindNext006InRecord(true, cr);

			// Display the next 006 field in the 006 data dialog
			Populate006EditDlg( sFieldText );
			// Hides the panels and disables OK when the next field's first character has no panel.
			Clear006PanelIfUnknown( sFieldText );
			// Puts focus on the new panel's type box, or on OK when no panel is shown.
			SetActiveControl();
		}

		/// <summary>
		/// Called after each navigation step, so OK's state matches whether a panel is now active.
		/// </summary>
		private void Clear006PanelIfUnknown(string sFieldText)
		{
			// A field whose type code maps to no panel leaves no panel shown and no data to save.
			if (GetMediaType(sFieldText) == Utility.RecordMediaType.NotSpecified) {
				// The switch in Set006MaterialType has no case for NotSpecified, so all panels
				// stay hidden and the window title keeps its previous text.
				Set006MaterialType(Utility.RecordMediaType.NotSpecified);
				// Set explicitly because Set006MaterialType leaves m_fieldType unchanged when no
				// case matches.
				m_fieldType = Utility.RecordMediaType.NotSpecified;
			}
			// Overrides what the TextChanged check decided during Populate006EditDlg. A known type
			// enables OK here even if its code is one ValidateMediaType rejects.
			IDOK.Enabled = (m_fieldType != Utility.RecordMediaType.NotSpecified);
		}

		private int Count006InRecord()
		{
			// Needs an active record; only the number of 006 entries is used.
			StringCollection arr006 = m_appDesktop.m_RecordManager.GetActiveRecord().EditorGet006Fields();
			// With one entry or none, Prepare006EditDlg leaves Back and Next as they were.
			return arr006.Count;
		}
		
		/// <summary>
		/// Finds the 006 after, or with false at or after, the editor's active item, wrapping to
		/// the first one. It makes that 006 active and returns its data, or "" when the record is
		/// null or has no 006.
		/// </summary>
		private string FindNext006InRecord(bool bNextClicked, CatRecord rec)
		{
			// iStartIndex holds an editor index parsed from an entry. iCounter and iFoundCounter
			// are positions within the collection.
			int iStartIndex = 0;
			int iCounter = 0;
			int iFoundCounter = 0;
			string sFieldText = "";
			bool bFoundItem = false;

			// A null record returns "", which Populate006EditDlg ignores.
			if (null != rec) {
				StringCollection arr006 = rec.EditorGet006Fields();		// Get all the 006 fields currently in the record
				// The selected editor index is compared with the index parsed from each entry.
				int iSelectedItem = rec.GetEditorActiveIndex();		// Get the current selected item in the record
				
				// An empty collection also returns "" and leaves the active item unchanged.
				if ((arr006 != null) && (arr006.Count > 0)) {
					// Find the next 006 that starts after the currently selected item
					foreach(string field in arr006) {
						// Every entry must contain the delimiter with an integer before it.
						// Without the delimiter, IndexOf gives -1 and Substring throws; a
						// non-numeric prefix makes Convert.ToInt32 throw.
						iStartIndex = Convert.ToInt32(field.Substring(0, field.IndexOf(m_s006SCDelimiter)));
						if (bNextClicked) {
							// Next wants the first entry strictly after the selected item. The
							// first load uses >= so that a 006 which is itself selected gets
							// shown. Only the first match in collection order is kept, so the
							// result is the nearest one only when entries come in ascending index
							// order.
							if ((iStartIndex > iSelectedItem) && (!bFoundItem)) {
								bFoundItem = true;
								iFoundCounter = iCounter;
							}
						} else {
							if ((iStartIndex >= iSelectedItem) && (!bFoundItem)) {
								bFoundItem = true;
								iFoundCounter = iCounter;
							}
						}
						iCounter++;
					}
				
					// With no entry at or after the selected item, the search wraps to the first
					// 006.
					if (!bFoundItem) {
						// For example, with 006 entries at editor indexes 3, 8 and 15, Next from
						// index 8 picks 15, and Next from 15 finds none above it and wraps to 3.
						iStartIndex = Convert.ToInt32(arr006[0].Substring(0, arr006[0].IndexOf(m_s006SCDelimiter)));
						// Moving the editor's active item here is what lets the next Back or Next
						// click save into this 006.
						rec.SetEditorActiveItem(iStartIndex);
						// Each entry holds the editor index, the delimiter, seven more characters
						// and then the field data, so the data starts 8 characters after the
						// delimiter. For an entry "12:" followed by seven characters and the data,
						// the delimiter is at index 2 and the data begins at 2 + 8 = 10.
						sFieldText = arr006[0].Substring(arr006[0].IndexOf(m_s006SCDelimiter) + 7 + 1);
					} else {
						// Parses the found entry again to get its editor index, then makes that
						// item active.
						iStartIndex = Convert.ToInt32(arr006[iFoundCounter].Substring(0, arr006[iFoundCounter].IndexOf(m_s006SCDelimiter)));
						rec.SetEditorActiveItem(iStartIndex);
						// The data starts 8 characters after the delimiter, the same offset as in
						// the wrap-around case.
						sFieldText = arr006[iFoundCounter].Substring(arr006[iFoundCounter].IndexOf(m_s006SCDelimiter) + 7 + 1);
					}
				}
			}
			return sFieldText;
		}

		/// <summary>
		/// Finds the 006 before the editor's active item, wrapping to the last one. It makes that
		/// 006 active and returns its data, or "" when the record is null or has no 006.
		/// </summary>
		private string FindPrev006InRecord(CatRecord rec)
		{
			// Same variables as FindNext006InRecord, without the next-or-first-load switch.
			int iStartIndex = 0;
			int iCounter = 0;
			int iFoundCounter = 0;
			bool bFoundItem = false;
			string sFieldText = "";

			if (null != rec) {
				StringCollection arr006 = rec.EditorGet006Fields();		// Get all the 006 fields currently in the record
				int iSelectedItem = rec.GetEditorActiveIndex();		// Get the current selected item in the record
				
				if ((arr006 != null) && (arr006.Count > 0)) {
					// Find the last 006 that starts before the currently selected item
					foreach(string field in arr006) {
						// Every entry is parsed, and each parse has the same need for a numeric
						// prefix and a delimiter.
						iStartIndex = Convert.ToInt32(field.Substring(0, field.IndexOf(m_s006SCDelimiter)));
						// The match keeps being overwritten, so the last entry before the selected
						// item wins, again assuming ascending order. With none before it, the
						// search wraps to the last 006.
						if (iSelectedItem > iStartIndex) {
							// The comparison is strict, so the 006 at the selected index is never
							// chosen as its own predecessor.
							bFoundItem = true;
							iFoundCounter = iCounter;
						}
						iCounter++;
					}
				
					if (!bFoundItem) {
						// For entries at 3, 8 and 15, Back from 8 picks 3, while Back from 3 finds
						// nothing below it and wraps to 15.
						iStartIndex = Convert.ToInt32(arr006[arr006.Count - 1].Substring(0, arr006[arr006.Count - 1].IndexOf(m_s006SCDelimiter)));
						rec.SetEditorActiveItem(iStartIndex);
						sFieldText = arr006[arr006.Count - 1].Substring(arr006[arr006.Count - 1].IndexOf(m_s006SCDelimiter) + 7 + 1);
					} else {
						iStartIndex = Convert.ToInt32(arr006[iFoundCounter].Substring(0, arr006[iFoundCounter].IndexOf(m_s006SCDelimiter)));
						// Moving the active item makes the next save go into the 006 now shown.
						rec.SetEditorActiveItem(iStartIndex);
						sFieldText = arr006[iFoundCounter].Substring(arr006[iFoundCounter].IndexOf(m_s006SCDelimiter) + 7 + 1);
					}
				}
			}
			return sFieldText;
		}

		/// <summary>
		/// Opens documents in the applications the system associates with them.
		/// </summary>
		private static class LaunchAssociatedApplication
		{
			/// <summary>
			/// Opens 'sURL' in the default web browser.
			/// </summary>
			public static void LaunchBrowser(string sURL)
			{
				// Process.Start receives the URL as a file name and, when it runs through the
				// shell, the system opens it with the registered browser.
				System.Diagnostics.Process.Start(sURL);
			}
		}
	}
}
