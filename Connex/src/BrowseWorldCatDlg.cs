/*
 * Presents a modal dialog in which the user picks a browse index and types a query; once OK
 * succeeds, both are exposed through BrowseIndex and BrowseQuery. On Load it builds a table of
 * index details, keyed by localized display name, from the fixed code array. It then fills the
 * index combo box with either the user-ordered short list or the full sorted list, and restores
 * the last index and up to ten earlier queries from the dialog settings. On OK the query is
 * checked, rotated to the top of the retained history, and the history, chosen index, list mode
 * and short-list order are written back to settings. A "+"/"-" button switches list mode, and a
 * customize dialog can replace the short list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Globalization;
using System.Collections.Specialized;

namespace Connex
{
/// <summary>
/// Each instance is bound to one AppDesktop, which supplies the record font options, the
/// DisableSCIPIO option and the dialog settings store that Load reads and OK writes.
/// </summary>
internal class BrowseWorldCatDlg : Form
{
   protected System.Windows.Forms.Button	IDHELP;
   protected System.Windows.Forms.Button	IDCANCEL;
   protected System.Windows.Forms.Button	IDOK;
   private System.Windows.Forms.Label		BrowseForLabel;
   private System.Windows.Forms.Panel		panel1;
   private System.Windows.Forms.ComboBox	BrowseQueryComboBox;

   /// <summary>
   /// Static, so every instance shares it; each constructor overwrites it with AppDesktop.m_ci
   /// before any resource lookup uses it.
   /// </summary>
   private static CultureInfo			m_ci = null;	// culture for resources
   /// <summary>
   /// Both resource managers are static and are created again on every Load. BuildQuery and the
   /// MouseEnter handlers read them, so those paths depend on Load having run first.
   /// </summary>
   private static ResourceManager		m_DialogResourceMgr = null;
   private static ResourceManager		m_MessageStringsResourceMgr = null;
   private AppDesktop					m_App = null;
   /// <summary>
   /// Set by QueryComboBox_Enter and passed to the ALA character dialog as the control that
   /// receives inserted characters.
   /// </summary>
   private System.Windows.Forms.ComboBox	m_ComboBoxFocus;
   protected System.Windows.Forms.Button	ALAEntry;
   /// <summary>
   /// Caret position within the query text, refreshed on text change, click, tab index change and
   /// key down, so the character dialog inserts where the user was typing.
   /// </summary>
   private int							m_nInsertionPoint = 0;
   /// <summary>
   /// Caps the query history in both directions: Load reads keys SavedQuery0 through SavedQuery9,
   /// and saving writes no more than this many items.
   /// </summary>
   private static int					MaxQueriesInComboBox = 10;

   private System.Windows.Forms.ComboBox IndexComboBox;
   private System.Windows.Forms.Label IndexLabel;
   private System.Windows.Forms.Button MoreIndexesButton;
   private System.ComponentModel.IContainer components = null;
   private System.Windows.Forms.ToolTip toolTip1;
   private System.Windows.Forms.Button CustomizeButton;
   /// <summary>
   /// Ordered index names such as "tiw=" that define the short list; its order is the display order
   /// and is persisted comma-joined under IndexShortListOrder.
   /// </summary>
   private StringCollection m_scShortIndexList;

   /// <summary>
   /// Localized display name of the title-words index, used in Load when no usable saved choice
   /// exists.
   /// </summary>
   private string m_sDefaultIndex = "";
   /// <summary>
   /// Internal label of the selected index, refreshed on every selection change and again in
   /// BuildQuery; stays "" if the combo text matches no entry in the details table.
   /// </summary>
   private string m_sBrowseIndex = "";
   /// <summary>
   /// Maps localized display name to UtilityLib.IndexDetails. The combo box holds only display
   /// names, so GetIndexLabel uses this table to turn the visible text back into an internal label.
   /// </summary>
   private Hashtable m_htIndexDetails = new Hashtable();
   /// <summary>
   /// Only column 0 is read, by the switch in LoadIndexValues; a code that has no case there falls
   /// to default and is left out of the details table.
   /// </summary>
   private string[,] m_IndexLabels = new string[,]
   {
      {"am", ""}, {"am1", ""}, {"cn", ""}, {"cn1", ""}, {"cnw", ""}, {"ncw", ""}, {"dd", ""},
      {"ge", ""}, {"ge1", ""}, {"gn", ""}, {"kw", ""}, {"lc", ""}, {"lc1", ""}, {"hc", ""},
      {"hcw", ""}, {"hl", ""}, {"hlw", ""}, {"hm", ""}, {"hmw", ""}, {"ag", ""}, {"ha", ""},
      {"haw", ""}, {"ca", ""}, {"he", ""}, {"hew", ""}, {"lm", ""}, {"lm1", ""}, {"au", ""},
      {"auw", ""}, {"nt", ""}, {"ho", ""}, {"how", ""}, {"pn", ""}, {"na", ""}, {"naw", ""},
      {"pnw", ""}, {"pb", ""}, {"pl", ""}, {"mn", ""}, {"mn1", ""}, {"pb1", ""}, {"hr", ""},
      {"hrw", ""}, {"hs", ""}, {"hsw", ""}, {"se", ""}, {"sew", ""}, {"su", ""}, {"suw", ""},
      {"ti", ""}, {"tiw", ""}, {"ut", ""}, {"utw", ""}, {"ho1", ""}, {"ut1", ""}, {"ti1", ""},
      {"hl1", ""}, {"mi", ""}, {"io", ""}, {"ah", ""}, {"ah1", ""}, {"ahw", ""}, {"cx", ""},
      {"cx1", ""}, {"cxw", ""}, {"ia", ""}, {"ia1", ""}, {"iaw", ""}, {"rs", ""}, {"rs1", ""},
      {"ot", ""}, {"ot1", ""}, {"p3", ""}, {"nx", ""}, {"en", ""}
   };

   /// <summary>
   /// Only wires up designer controls and captures the application and culture; all list and
   /// settings loading waits for the Load event, when the control handles exist.
   /// </summary>
   public BrowseWorldCatDlg( AppDesktop app  )
   {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

	  m_App = app;

	  // Copies the application culture into the shared static field so resource lookups in this
	  // dialog use the same language as the rest of the client.
	  m_ci = AppDesktop.m_ci;
   }

   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose( bool disposing )
   {
      if( disposing )
      {
         if(components != null)
         {
            components.Dispose();
         }
      }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseWorldCatDlg));
      this.IDHELP = new System.Windows.Forms.Button();
      this.IDCANCEL = new System.Windows.Forms.Button();
      this.IDOK = new System.Windows.Forms.Button();
      this.BrowseForLabel = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ALAEntry = new System.Windows.Forms.Button();
      this.BrowseQueryComboBox = new System.Windows.Forms.ComboBox();
      this.IndexLabel = new System.Windows.Forms.Label();
      this.IndexComboBox = new System.Windows.Forms.ComboBox();
      this.MoreIndexesButton = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.CustomizeButton = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // IDHELP
      // 
      resources.ApplyResources(this.IDHELP, "IDHELP");
      this.IDHELP.Cursor = System.Windows.Forms.Cursors.Default;
      this.IDHELP.Name = "IDHELP";
      this.IDHELP.Click += new System.EventHandler(this.IDHELP_Click);
      // 
      // IDCANCEL
      // 
      resources.ApplyResources(this.IDCANCEL, "IDCANCEL");
      this.IDCANCEL.Cursor = System.Windows.Forms.Cursors.Default;
      this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.IDCANCEL.Name = "IDCANCEL";
      // 
      // IDOK
      // 
      resources.ApplyResources(this.IDOK, "IDOK");
      this.IDOK.Cursor = System.Windows.Forms.Cursors.Default;
      this.IDOK.Name = "IDOK";
      this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
      // 
      // BrowseForLabel
      // 
      resources.ApplyResources(this.BrowseForLabel, "BrowseForLabel");
      this.BrowseForLabel.Name = "BrowseForLabel";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.IDOK);
      this.panel1.Controls.Add(this.IDCANCEL);
      this.panel1.Controls.Add(this.IDHELP);
      this.panel1.Controls.Add(this.ALAEntry);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // ALAEntry
      // 
      resources.ApplyResources(this.ALAEntry, "ALAEntry");
      this.ALAEntry.Cursor = System.Windows.Forms.Cursors.Default;
      this.ALAEntry.Name = "ALAEntry";
      this.ALAEntry.Click += new System.EventHandler(this.ALAEntry_Click);
      // 
      // BrowseQueryComboBox
      // 
      resources.ApplyResources(this.BrowseQueryComboBox, "BrowseQueryComboBox");
      this.BrowseQueryComboBox.Name = "BrowseQueryComboBox";
      this.BrowseQueryComboBox.TabIndexChanged += new System.EventHandler(this.SetComboBoxInsertionPoint);
      this.BrowseQueryComboBox.TextChanged += new System.EventHandler(this.SetComboBoxInsertionPoint);
      this.BrowseQueryComboBox.Click += new System.EventHandler(this.SetComboBoxInsertionPoint);
      this.BrowseQueryComboBox.Enter += new System.EventHandler(this.QueryComboBox_Enter);
      this.BrowseQueryComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
      // 
      // IndexLabel
      // 
      resources.ApplyResources(this.IndexLabel, "IndexLabel");
      this.IndexLabel.Name = "IndexLabel";
      // 
      // IndexComboBox
      // 
      this.IndexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.IndexComboBox, "IndexComboBox");
      this.IndexComboBox.Name = "IndexComboBox";
      this.IndexComboBox.SelectedIndexChanged += new System.EventHandler(this.IndexComboBox_SelectedIndexChanged);
      // 
      // MoreIndexesButton
      // 
      resources.ApplyResources(this.MoreIndexesButton, "MoreIndexesButton");
      this.MoreIndexesButton.Name = "MoreIndexesButton";
      this.MoreIndexesButton.Click += new System.EventHandler(this.MoreIndexesButton_Click);
      this.MoreIndexesButton.MouseEnter += new System.EventHandler(this.MoreIndexesButton_MouseEnter);
      // 
      // CustomizeButton
      // 
      resources.ApplyResources(this.CustomizeButton, "CustomizeButton");
      this.CustomizeButton.Name = "CustomizeButton";
      this.CustomizeButton.Click += new System.EventHandler(this.CustomizeButton_Click);
      this.CustomizeButton.MouseEnter += new System.EventHandler(this.CustomizeButton_MouseEnter);
      // 
      // BrowseWorldCatDlg
      // 
      this.AcceptButton = this.IDOK;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.IDCANCEL;
      this.Controls.Add(this.CustomizeButton);
      this.Controls.Add(this.MoreIndexesButton);
      this.Controls.Add(this.IndexComboBox);
      this.Controls.Add(this.IndexLabel);
      this.Controls.Add(this.BrowseQueryComboBox);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.BrowseForLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BrowseWorldCatDlg";
      this.ShowInTaskbar = false;
      this.Tag = "BrowseWorldCatDlg";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.BrowseWorldCatDlg_Closing);
      this.Load += new System.EventHandler(this.BrowseWorldCatDlg_Load);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BrowseWorldCatDlg_HelpRequested);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
   }
   #endregion



   /// <summary>
   /// Initializes UI and selects the index last used, or the default title words
   /// index when none was saved. Loads a list of queries that were
   /// entered in the previous sessions.
   /// </summary>
   /// <param name="sender">standard parameter that Windows uses that is irrelevant</param>
   /// <param name="e">standard parameter that Windows uses that is irrelevant</param>
   private void BrowseWorldCatDlg_Load( object sender, System.EventArgs e )
   {
      // initialize the resources
      Assembly thisExe;
      // Resource managers read embedded string tables from this assembly by base name; a key
      // missing from the table makes GetString return null.
      thisExe = System.Reflection.Assembly.GetExecutingAssembly();
      m_MessageStringsResourceMgr = new ResourceManager( "Connex.MessageStrings", thisExe );
      m_DialogResourceMgr = new ResourceManager( "Connex.DialogStrings", thisExe );
      
	  // Caps the query font at 15 points so a large record font cannot overgrow the fixed-size
	  // dialog; for example, a record font size of 18 becomes 15, while 12 is kept.
	  int nFontSize = (int)m_App.m_Options.RecFontSize;
	  if( nFontSize > 15 )
      {
		  nFontSize = 15;
	  }

	  BrowseQueryComboBox.Font = new System.Drawing.Font( m_App.m_Options.RecFontName, (float)nFontSize);
      
      // The index combo reuses the same Font object, so both boxes always match in face and size.
      IndexComboBox.Font = BrowseQueryComboBox.Font;

      // Must run before either list loader, because both read m_htIndexDetails and the short
      // loader also reads m_scShortIndexList, and this call fills both.
      LoadIndexValues();
      string sMoreIndexes = "";
      m_App.m_DialogSettings.GetSetting("BrowseWorldCatDlg", "MoreIndexesButton", ref sMoreIndexes);
      // Only an exact saved "-" opens the full list. A missing setting, or "+", falls through to
      // the short list with the button text from the designer resources.
      if (sMoreIndexes == "-")
      {
         MoreIndexesButton.Text = sMoreIndexes;
         LoadAllIndexesList();
      }
      else
      {
         LoadShortIndexesList();
      }
      // This key is the same one the switch uses for the "tiw" entry, so the default is that
      // entry's display name.
      m_sDefaultIndex = m_DialogResourceMgr.GetString("BrowseIndexTIW=", m_ci);
      string sLastIndexChoice = "";
      int nDefaultIndex = 0;

      // The saved value is a display name written by SaveSettings. FindString does a
      // case-insensitive prefix match, so a saved "Title" would select the first item that starts
      // with it.
      bool bGotSetting = m_App.m_DialogSettings.GetSetting("BrowseWorldCatDlg", "IndexComboBox",  ref sLastIndexChoice );
      if ( bGotSetting && sLastIndexChoice != null && sLastIndexChoice != "")
      {
         // If the saved choice is not among the loaded items, for example a full-list index while
         // the short list is showing, it is appended so the user's last choice stays selectable.
         nDefaultIndex = IndexComboBox.FindString( sLastIndexChoice );
         if ( nDefaultIndex < 0 ) // not found
         {
            // add it
            nDefaultIndex = IndexComboBox.Items.Add(sLastIndexChoice);
         }
      }
      // Falls back to the title-words default when nothing usable was saved; if even that is
      // absent from the items, FindString returns -1, which leaves the combo box with no
      // selection.
      if ((!bGotSetting) || (sLastIndexChoice == null) || (sLastIndexChoice == "") || (nDefaultIndex < 0))
      {
         nDefaultIndex = IndexComboBox.FindString( m_sDefaultIndex ); // something went wrong, set to default
      }
      // Setting SelectedIndex raises SelectedIndexChanged, which stores the matching internal
      // label in m_sBrowseIndex.
      IndexComboBox.SelectedIndex = nDefaultIndex;
      
	   ActiveControl = BrowseQueryComboBox;

      LoadListOfQueries();
     
      // Selecting item 0 puts the most recent saved query into the edit text, ready to rerun or
      // change.
      if (BrowseQueryComboBox.Items.Count > 0)
      {
         BrowseQueryComboBox.SelectedIndex = 0;
      }
   }



   /// <summary>
   /// Internal index label such as "tiw=", meaningful to callers after the dialog closes with OK.
   /// </summary>
   public string BrowseIndex
   {
      get { return m_sBrowseIndex; }
   }

   /// <summary>
   /// The raw query text as typed; set by BuildQuery and never empty when the dialog has returned
   /// OK.
   /// </summary>
   public string BrowseQuery
   {
      get { return m_sBrowseQuery; }
   }

   // IDHELP_Click
   private void IDHELP_Click(object sender, System.EventArgs e)
   {
      // Tag is set to "BrowseWorldCatDlg" in InitializeComponent and serves as the help context
      // key; the F1 path below uses the same key.
      UtilityLib.ClientHelp.ShowContextHelp( this, this.Tag.ToString() );	
   }

	/// <summary>
	/// Taking the list by ref lets a null caller variable receive a new collection. An existing
	/// collection is cleared and refilled in place, so every holder of that same object sees the
	/// ten defaults.
	/// </summary>
	private void LoadDefaultShortIndexList(ref StringCollection scList)
	{
      if (scList == null)
      {
         scList = new StringCollection();
      }
      else
      {
         scList.Clear();
      }
      // These strings match the sIndexName values produced by LoadIndexValues, which is how
      // short-list membership is tested there.
      scList.Add("cnw=");
      scList.Add("dd:");
      scList.Add("lc:");
      scList.Add("auw=");
      scList.Add("pnw=");
      scList.Add("pb=");
      scList.Add("sew=");
      scList.Add("suw=");
      scList.Add("tiw=");
      scList.Add("utw=");
	}

   /// <summary>
   /// Builds the short-list order first and then the details table, because each IndexDetails
   /// records whether its index name appears in that short list at load time.
   /// </summary>
   private void LoadIndexValues()
   {   
      string sLastIndexOrder = "";
      string[] sIndex = null;
      m_scShortIndexList = new StringCollection();
      m_App.m_DialogSettings.GetSetting("BrowseWorldCatDlg", "IndexShortListOrder", ref sLastIndexOrder);
      // The saved order is split on commas with no trimming, matching the plain comma join written
      // by SaveSettings; "tiw=,auw=" becomes two entries in that order.
      if (sLastIndexOrder != null && sLastIndexOrder != "")
      {
         sIndex = sLastIndexOrder.Split(',');
         m_scShortIndexList.AddRange(sIndex);
      }
      else
      {
         LoadDefaultShortIndexList(ref m_scShortIndexList);
      }

      string sIndexName = "";
      string sIndexLabel = "";      
      int nIndexCount = m_IndexLabels.GetLength( 0 );
      bool bValidIndex = true;
      bool bShortList = false;
      bool bQualifierConversionRequired = false;
      // Only clears the box; the items are added afterwards by LoadShortIndexesList or
      // LoadAllIndexesList.
      IndexComboBox.Items.Clear();
      for (int i = 0; i < nIndexCount; i++)
      {
         // All three flags are reset for every row so that a flag set by an earlier case cannot
         // carry over.
         bValidIndex = true;
         bShortList = false;
         bQualifierConversionRequired = false;
         // Each code gives a resource key for the display text and an index name ending in ":" or
         // "="; codes ending in "1" give the "=" form of the base code, for example "am1" gives
         // "am=".
         switch (m_IndexLabels[i, 0] )
         {
            case "am":
               sIndexLabel = "BrowseIndexAM:";
               sIndexName = "am:";
               break;
            case "am1":
               sIndexLabel = "BrowseIndexAM=";
               sIndexName = "am=";
               break;
            case "cn":
               sIndexLabel = "BrowseIndexCN:";
               sIndexName = "cn:";
               break;
            case "cn1":
               sIndexLabel = "BrowseIndexCN=";
               sIndexName = "cn=";
               break;
            case "cnw":
               sIndexLabel = "BrowseIndexCNW=";
               sIndexName = "cnw=";
               // The qualifier-conversion flag is set only for the ten index names that also make
               // up the default short list.
               bQualifierConversionRequired = true;
               break;
            case "ncw":
               sIndexLabel = "BrowseIndexNCW=";
               sIndexName = "ncw=";
               break;
            case "dd":
               sIndexLabel = "BrowseIndexDD:";
               sIndexName = "dd:";
               bQualifierConversionRequired = true;
               break;
            case "ge":
               sIndexLabel = "BrowseIndexGE:";
               sIndexName = "ge:";
               break;
            case "ge1":
               sIndexLabel = "BrowseIndexGE=";
               sIndexName = "ge=";
               break;
            case "gn":
               sIndexLabel = "BrowseIndexGN:";
               sIndexName = "gn:";
               break;
            case "kw":
               sIndexLabel = "BrowseIndexKW:";
               sIndexName = "kw:";
               break;
            case "lc":
               sIndexLabel = "BrowseIndexLC:";
               sIndexName = "lc:";
               bQualifierConversionRequired = true;
               break;
            case "lc1":
               sIndexLabel = "BrowseIndexLC=";
               sIndexName = "lc=";
               break;
            case "hc":
               sIndexLabel = "BrowseIndexHC:";
               sIndexName = "hc:";
               break;
            case "hcw":
               sIndexLabel = "BrowseIndexHCW=";
               sIndexName = "hcw=";
               break;
            case "hl":
               sIndexLabel = "BrowseIndexHL:";
               sIndexName = "hl:";
               break;
            case "hlw":
               sIndexLabel = "BrowseIndexHLW=";
               sIndexName = "hlw=";
               break;
            case "hm":
               sIndexLabel = "BrowseIndexHM:";
               sIndexName = "hm:";
               break;
            case "hmw":
               sIndexLabel = "BrowseIndexHMW=";
               sIndexName = "hmw=";
               break;
            case "ag":
               sIndexLabel = "BrowseIndexAG:";
               sIndexName = "ag:";
               break;
            case "ha":
               sIndexLabel = "BrowseIndexHA:";
               sIndexName = "ha:";
               break;
            case "haw":
               sIndexLabel = "BrowseIndexHAW=";
               sIndexName = "haw=";
               break;
            case "ca":
               sIndexLabel = "BrowseIndexCA:";
               sIndexName = "ca:";
               break;
            case "he":
               sIndexLabel = "BrowseIndexHE:";
               sIndexName = "he:";
               break;
            case "hew":
               sIndexLabel = "BrowseIndexHEW=";
               sIndexName = "hew=";
               break;
            case "lm":
               sIndexLabel = "BrowseIndexLM:";
               sIndexName = "lm:";
               break;
            case "lm1":
               sIndexLabel = "BrowseIndexLM=";
               sIndexName = "lm=";
               break;
            case "au":
               sIndexLabel = "BrowseIndexAU:";
               sIndexName = "au:";
               break;
            case "auw":
               sIndexLabel = "BrowseIndexAUW=";
               sIndexName = "auw=";
               bQualifierConversionRequired = true;
               break;
            case "nt":
               sIndexLabel = "BrowseIndexNT:";
               sIndexName = "nt:";
               break;
            case "ho":
               sIndexLabel = "BrowseIndexHO:";
               sIndexName = "ho:";
               break;
            case "how":
               sIndexLabel = "BrowseIndexHOW=";
               sIndexName = "how=";
               break;
            case "pn":
               sIndexLabel = "BrowseIndexPN:";
               sIndexName = "pn:";
               break;
            case "na":
               sIndexLabel = "BrowseIndexNA:";
               sIndexName = "na:";
               break;
            case "naw":
               sIndexLabel = "BrowseIndexNAW=";
               sIndexName = "naw=";
               break;
            case "pnw":
               sIndexLabel = "BrowseIndexPNW=";
               sIndexName = "pnw=";
               bQualifierConversionRequired = true;
               break;
            case "pb":
               sIndexLabel = "BrowseIndexPB:";
               sIndexName = "pb:";
               break;
            case "pl":
               sIndexLabel = "BrowseIndexPL:";
               sIndexName = "pl:";
               break;
            case "mn":
               sIndexLabel = "BrowseIndexMN:";
               sIndexName = "mn:";
               break;
            case "mn1":
               sIndexLabel = "BrowseIndexMN=";
               sIndexName = "mn=";
               break;
            case "pb1":
               sIndexLabel = "BrowseIndexPB=";
               sIndexName = "pb=";
               bQualifierConversionRequired = true;
               break;
            case "hr":
               sIndexLabel = "BrowseIndexHR:";
               sIndexName = "hr:";
               break;
            case "hrw":
               sIndexLabel = "BrowseIndexHRW=";
               sIndexName = "hrw=";
               break;
            case "hs":
               sIndexLabel = "BrowseIndexHS:";
               sIndexName = "hs:";
               break;
            case "hsw":
               sIndexLabel = "BrowseIndexHSW=";
               sIndexName = "hsw=";
               break;
            case "se":
               sIndexLabel = "BrowseIndexSE:";
               sIndexName = "se:";
               break;
            case "sew":
               sIndexLabel = "BrowseIndexSEW=";
               sIndexName = "sew=";
               bQualifierConversionRequired = true;
               break;
            case "su":
               sIndexLabel = "BrowseIndexSU:";
               sIndexName = "su:";
               break;
            case "suw":
               sIndexLabel = "BrowseIndexSUW=";
               sIndexName = "suw=";
               bQualifierConversionRequired = true;
               break;
            case "ti":
               sIndexLabel = "BrowseIndexTI:";
               sIndexName = "ti:";
               break;
            case "tiw":
               sIndexLabel = "BrowseIndexTIW=";
               sIndexName = "tiw=";
               bQualifierConversionRequired = true;
               break;
            case "ut":
               sIndexLabel = "BrowseIndexUT:";
               sIndexName = "ut:";
               break;
            case "utw":
               sIndexLabel = "BrowseIndexUTW=";
               sIndexName = "utw=";
               bQualifierConversionRequired = true;
               break;
            case "ho1":
               sIndexLabel = "BrowseIndexHO=";
               sIndexName = "ho=";
               break;
            case "ut1":
               sIndexLabel = "BrowseIndexUT=";
               sIndexName = "ut=";
               break;
            case "ti1":
               sIndexLabel = "BrowseIndexTI=";
               sIndexName = "ti=";
               break;
            case "hl1":
               sIndexLabel = "BrowseIndexHL=";
               sIndexName = "hl=";
               break;
            case "mi":
               sIndexLabel = "BrowseIndexMIequal";
               sIndexName = "mi=";
               break;
            case "io":
               sIndexLabel = "BrowseIndexIO:";
               sIndexName = "io:";
               break;
            case "ah":
               sIndexLabel = "BrowseIndexAHColon";
               sIndexName = "ah:";
               // The ah, cx and ia groups are dropped from both lists whenever the DisableSCIPIO
               // option is on.
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "ah1":
               sIndexLabel = "BrowseIndexAHEqual";
               sIndexName = "ah=";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "ahw":
               sIndexLabel = "BrowseIndexAHWEqual";
               sIndexName = "ahw=";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "cx":
               sIndexLabel = "BrowseIndexCXColon";
               sIndexName = "cx:";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "cx1":
               sIndexLabel = "BrowseIndexCXEqual";
               sIndexName = "cx=";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "cxw":
               sIndexLabel = "BrowseIndexCXWEqual";
               sIndexName = "cxw=";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "ia":
               sIndexLabel = "BrowseIndexIAColon";
               sIndexName = "ia:";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "ia1":
               sIndexLabel = "BrowseIndexIAEqual";
               sIndexName = "ia=";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "iaw":
               sIndexLabel = "BrowseIndexIAWEqual";
               sIndexName = "iaw=";
               if (m_App.m_Options.DisableSCIPIO )
               {
                  bValidIndex = false;
               }
               break;
            case "rs":
               sIndexLabel = "BrowseIndexRSColon";
               sIndexName = "rs:";
               break;
            case "rs1":
               sIndexLabel = "BrowseIndexRSEqual";
               sIndexName = "rs=";
               break;
            case "ot":
               sIndexLabel = "BrowseIndexOTColon";
               sIndexName = "ot:";
               break;
            case "ot1":
               sIndexLabel = "BrowseIndexOTEqual";
               sIndexName = "ot=";
               break;
            case "p3":
               sIndexLabel = "BrowseIndexP3Colon";
               sIndexName = "p3:";
               break;
            case "nx":
               sIndexLabel = "BrowseIndexNXEqual";
               sIndexName = "nx=";
               break;
            case "en":
               sIndexLabel = "BrowseIndexENColon";
               sIndexName = "en:";
               break;
            // Codes without a case here are not added to the details table.
            default:
               bValidIndex = false;
               break;
         }

         if (bValidIndex == true)
         {
            // A label whose resource string is missing is skipped, so that index shows in neither
            // list.
            string sDisplayName = m_DialogResourceMgr.GetString( sIndexLabel, AppDesktop.m_ci );
            if (sDisplayName != null)
            {
               // This membership reflects the short list as it is at load time; the flag is not
               // rebuilt here when the customize dialog later replaces the list.
               if (m_scShortIndexList.Contains(sIndexName))
               {
                  bShortList = true;
               }
               UtilityLib.IndexDetails indexDetails = new UtilityLib.IndexDetails(m_IndexLabels[i, 0], sIndexLabel, 
                  sDisplayName, sIndexName, bShortList, bQualifierConversionRequired);
               // Hashtable.Add throws on a duplicate key, so every resolved display name must be
               // unique; two labels localized to the same text would abort Load.
               m_htIndexDetails.Add(sDisplayName, indexDetails);
            }
         }
      }
   }

   //Creates a list of queries seen in the dialog box. This list is retained in
   //the dialog settings. The intent is that if the dialog box is closed and
   //re-opened, these queries are not lost.
   //This function loads the list of stored queries when the user opens the dialog box.
   //User's current query is added or removed correctly from the list in AddQueryToRetainList()
   //(called from IDOK_Click() in this file)
   private void LoadListOfQueries()
   {
      // Missing or empty keys are skipped rather than stopping the loop, so gaps close up; for
      // example, saved slots 0 and 2 load as items 0 and 1.
      int nCount=0;   
      string sQuery = "";
      string sKey = "";

      for (nCount = 0; nCount < MaxQueriesInComboBox; nCount++ )
      {
         sKey = "SavedQuery" + nCount.ToString();
         if (m_App.m_DialogSettings.GetSetting( "BrowseWorldCatDlg", sKey, ref sQuery ))
         {
            if (sQuery != "" && sQuery != null)
            {
               BrowseQueryComboBox.Items.Add( sQuery );
            }
         }
      }
   }
   /// <summary>
   /// Writes items in their current order to SavedQuery0 onward, so index 0, the most recent query,
   /// is the first one reloaded.
   /// </summary>
   private void SerializeListOfQueries()
   {
      int nNumItems = BrowseQueryComboBox.Items.Count;
      int nCount = 0;
      string sComboBoxItem = "";
      string sKey = "";

      for (nCount = 0; (nCount < nNumItems) && (nCount < MaxQueriesInComboBox); nCount++ )
      {
         sKey = "SavedQuery" + nCount.ToString();
         sComboBoxItem = (string)BrowseQueryComboBox.Items[nCount];
         m_App.m_DialogSettings.SaveSetting("BrowseWorldCatDlg", sKey, sComboBoxItem );
      }
   }
   /// <summary>
   /// Keeps the history most recent first and no longer than MaxQueriesInComboBox; only the top
   /// item is compared, so a query that appears further down is added again at the top.
   /// </summary>
   private void AddQueryToRetainList()
   {
      //if there are no elements in the combobox yet, add m_sBrowseQuery as first element
      if (BrowseQueryComboBox.Items.Count == 0)
      {
         BrowseQueryComboBox.Items.Add(m_sBrowseQuery);
      }
      else //if there are elements in combobox, proceed ahead
      {
      //if m_sBrowseQuery is different from currently selected item as rotating queries into list happen
      //only if the search query is different than current query. Serializing does not happen if the user
      //re-runs the same search query.
         if (m_sBrowseQuery!=BrowseQueryComboBox.Items[0].ToString())
         {
            //Add a string to combobox, this will ensure that there are enough array
            //elements in the combobox items list to rotate the queries into.
            if (BrowseQueryComboBox.Items.Count < MaxQueriesInComboBox)
            {
               // Duplicating the last item grows the list by one slot so the shift below does not
               // drop anything. For example, [A,B,C] with new query D becomes [A,B,C,C], then
               // [A,A,B,C], then [D,A,B,C]; at ten items nothing is added and the last query falls
               // off.
               BrowseQueryComboBox.Items.Insert(BrowseQueryComboBox.Items.Count, BrowseQueryComboBox.Items[BrowseQueryComboBox.Items.Count - 1]);
            }
            //rotate the queries from last to first in combobox list
            for (int nCount=BrowseQueryComboBox.Items.Count-1; nCount>0; nCount--)
            {
               BrowseQueryComboBox.Items[nCount] = BrowseQueryComboBox.Items[nCount-1];
            }
            //insert the current query in the 0 position 
            BrowseQueryComboBox.Items[0] = m_sBrowseQuery;
            //select the current query.
            BrowseQueryComboBox.SelectedIndex = 0;
         }
      }
   }
   /// <summary>
   /// Records both the internal index label and the raw query text, and refuses only an exactly
   /// empty query; text made only of spaces passes.
   /// </summary>
   private bool BuildQuery()
   {
      bool bSuccess = true;
      m_sBrowseIndex = GetIndexLabel();
      m_sBrowseQuery = BrowseQueryComboBox.Text;
      if ( m_sBrowseQuery == "" )
      {
         string sMessage = m_MessageStringsResourceMgr.GetString( "WorldCatSearchNoQueryEntered", m_ci );
         MessageBox.Show( this, sMessage, Client.app.AppName );
         bSuccess = false;
      }
      return bSuccess;
   }
   /// <summary>
   /// does the necessary steps to have the OK button work properly
   /// </summary>
   private void IDOK_Click(object sender, System.EventArgs e)
   {
      // The save steps run only for a valid query, so a refused query leaves the history and
      // settings unchanged.
      if (BuildQuery())
      {
         // The order matters: the rotation must update the combo items before
         // SerializeListOfQueries writes them out.
         AddQueryToRetainList();
         SerializeListOfQueries();
         SaveSettings();
         // set only here: under Mono a modal form closes as soon as its DialogResult is set, so
         // IDOK carries none and the dialog stays open for correction when the query fails
         DialogResult = DialogResult.OK;
      }
   }

   /// <summary>
   /// Persists the display name of the chosen index, the "+"/"-" list mode and the short-list
   /// order; Load reads each of them back.
   /// </summary>
   private void SaveSettings()
   {
      m_App.m_DialogSettings.SaveSetting("BrowseWorldCatDlg", "IndexComboBox", IndexComboBox.Text);
      m_App.m_DialogSettings.SaveSetting("BrowseWorldCatDlg", "MoreIndexesButton", MoreIndexesButton.Text);
      string sIndexList = "";
      StringBuilder sbIndexList = new StringBuilder();
      string sShortItem = "";
      // The comma goes between items only, so ["tiw=","auw="] is saved as "tiw=,auw=" with no
      // trailing separator.
      for(int nIndex = 0; nIndex < m_scShortIndexList.Count; nIndex++)
      {
         sShortItem = m_scShortIndexList[nIndex];
         sbIndexList.Append(sShortItem);
         if (nIndex < (m_scShortIndexList.Count - 1))
         {
            sbIndexList.Append(",");
         }
      }
      sIndexList = sbIndexList.ToString();
      m_App.m_DialogSettings.SaveSetting("BrowseWorldCatDlg", "IndexShortListOrder", sIndexList);
   }

   // BrowseWorldCatDlg_HelpRequested
   private void BrowseWorldCatDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
   {      
      UtilityLib.ClientHelp.ShowContextHelp( this, this.Tag.ToString() );			
      // Marking the event handled stops the help request from also going to a parent control.
      hlpevent.Handled = true;
  }

   // QueryComboBox_Enter
   private void QueryComboBox_Enter(object sender, System.EventArgs e)
   {
      // Remembers which combo box last got focus; this dialog wires only the query box to this
      // handler.
      m_ComboBoxFocus = (ComboBox)sender;

   }

   // SetComboBoxInsertionPoint
   private void SetComboBoxInsertionPoint(object sender, System.EventArgs e)
   {
      // Shared by TextChanged, Click and TabIndexChanged so the remembered caret follows the
      // user's edits and clicks.
      m_nInsertionPoint = ((ComboBox) sender).SelectionStart;
   }	

   // ComboBox_KeyDown
   private void ComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      // KeyDown fires before the key changes the text; the TextChanged that follows records the
      // caret position after the edit.
      m_nInsertionPoint = ((ComboBox) sender).SelectionStart;
   }	
    
   //ALAEntry_Click
   private void ALAEntry_Click(object sender, System.EventArgs e)
   {
      // The character dialog receives the focused combo box and the remembered caret position so
      // it can insert at that point; making it an owned form keeps it above this dialog.
      UtilityLib.ALACharacterSelection dlg = new UtilityLib.ALACharacterSelection(Assembly.GetExecutingAssembly().Location, 
                                             m_ComboBoxFocus, m_nInsertionPoint,
                                             this, AppDesktop.m_ProfileSettings);
      AddOwnedForm((Form)dlg);
      ((Form)dlg).ShowDialog();
        
	  // Puts focus back in the query box after the character dialog closes, so typing can continue
	  // there.
	  BrowseQueryComboBox.Focus();
   }

   private string m_sBrowseQuery = "";
   /// <summary>
   /// When false, the next close attempt is cancelled once; the Closing handler then resets it to
   /// true so a later close goes through.
   /// </summary>
   private bool m_bCanClose = true;
   
   private void BrowseWorldCatDlg_Closing(object sender, CancelEventArgs e)
   {
      if (!m_bCanClose) // don't allow the dialog box to be closed
      {
         // Resetting before cancelling means a single refusal is used up and cannot block the
         // dialog from closing forever.
         m_bCanClose = true; // for future calls when dlg wasn't just called
         e.Cancel = true;
      }
   }

   /// <summary>
   /// The event handler for the "+"/"-" button; determines which of the two lists to load
   /// and resets the text in the button as well.
   /// </summary>
   /// <param name="sender">standard parameter that Windows uses that is irrelevant</param>
   /// <param name="e">standard parameter that Windows uses that is irrelevant</param>
   private void MoreIndexesButton_Click(object sender, System.EventArgs e)
   {
      // Captured before the reload, because both loaders clear Items and the selection with them.
      string sPrevChoice = IndexComboBox.Text;
      // "-" means the full list is showing, so the click switches back to the short list; any
      // other text switches to the full list.
      if (MoreIndexesButton.Text == "-")
      {
         LoadShortIndexesList();
         MoreIndexesButton.Text = "+";
      }
      else
      {
         LoadAllIndexesList();
         MoreIndexesButton.Text = "-";
      }
      int nIndex = 0;
      nIndex = IndexComboBox.FindString(sPrevChoice);
      // In short mode the previous choice is appended so it stays selected; in full mode every
      // valid name is already present, so a miss falls back to the first item.
      if (nIndex < 0) // does not exist in the Items collection - add it to Items
      {
         if (MoreIndexesButton.Text == "+") // adding a prev choice that may be gone from visible list
         {
            nIndex = IndexComboBox.Items.Add(sPrevChoice);
         }
         else
         {
            nIndex = 0;
         }
      }
      IndexComboBox.SelectedIndex = nIndex; // ComboBox will scroll itself into the appropriate position 
   }

   /// <summary>
   /// Loads the short list of indexes into the combo box, in the order kept in the
   /// short index list; the default short list is used when none is loaded.
   /// </summary>
   private void LoadShortIndexesList()
   {
      // Sorting is turned off so the items keep the user's short-list order instead of being
      // sorted alphabetically.
      IndexComboBox.Items.Clear();
      IndexComboBox.Sorted = false;
      try
      {
         // Guards against an empty saved order by refilling the collection with the ten defaults.
         if ((m_scShortIndexList == null) || (m_scShortIndexList.Count <= 0))
         {
            LoadDefaultShortIndexList(ref m_scShortIndexList);
         }
         // One slot per short-list position. The Hashtable is enumerated in no useful order, so
         // each display name goes into the slot found by its UserLabel's position, which restores
         // the intended order.
         string[] sDisplayNames = new string[m_scShortIndexList.Count];
         int nIndex = 0;
         IDictionaryEnumerator enumIndexDetails = m_htIndexDetails.GetEnumerator();
         UtilityLib.IndexDetails ind = null;
         while (enumIndexDetails.MoveNext())
         {
            ind = (UtilityLib.IndexDetails)enumIndexDetails.Value;
            if (ind != null)
            {
               if (ind.IncludeInShortList)
               {
                  nIndex = m_scShortIndexList.IndexOf(ind.UserLabel);
                  // The bounds check skips a name not found in the list (IndexOf returns -1) and
                  // any position outside the array.
                  if (nIndex >= 0 && nIndex < sDisplayNames.Length)
                  {
                     sDisplayNames[nIndex] = ind.DisplayName;
                  }
               }
            }
         }
         if (sDisplayNames != null)
         {
            foreach (string sName in sDisplayNames)
            {
               // Unfilled slots stay null and are skipped, so a listed name with no matching
               // details entry leaves no gap; for example, slots [Title, null, Author] show two
               // items.
               if (sName != null)
               {
                  IndexComboBox.Items.Add(sName);
               }
            }
         }
      }
      catch
      {
      }
   }

   /// <summary>
   /// Loads the complete list of indexes into the combo box from the index details
   /// table; this will be a rather long list; it is sorted alphabetically.
   /// </summary>
   private void LoadAllIndexesList()
   {
      IndexComboBox.Items.Clear();
      // Sorted is set before adding so the Hashtable's arbitrary order comes out alphabetical; on
      // a sorted box, Items.Add returns the sorted position.
      IndexComboBox.Sorted = true;
      try
      {
         IDictionaryEnumerator enumIndexDetails = m_htIndexDetails.GetEnumerator();
         while (enumIndexDetails.MoveNext())
         {
            UtilityLib.IndexDetails ind = (UtilityLib.IndexDetails)enumIndexDetails.Value;
            IndexComboBox.Items.Add(ind.DisplayName);
         }
      }
      catch
      {
      }
   }

   /// <summary>
   /// Keeps m_sBrowseIndex in step with the visible selection, including when code sets
   /// SelectedIndex in Load and in the list-switching methods.
   /// </summary>
   private void IndexComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
   {
      m_sBrowseIndex = GetIndexLabel();
   }

   /// <summary>
   /// Passes back the internal label of the index currently selected in the combo box.
   /// See the full or short list above in LoadAllIndexesList() and
   /// LoadShortIndexesList() repectively.
   /// </summary>
   /// <returns>the internal label, or an empty string if the selection is unknown</returns>
   private string GetIndexLabel()
   {
      string sInternalLabel = "";
      string sDisplayName = IndexComboBox.Text;
      // Requires an exact match of the display text, unlike FindString's prefix match; an unknown
      // text gives an empty label.
      if (m_htIndexDetails.Contains(sDisplayName))
      {
         sInternalLabel = ((UtilityLib.IndexDetails)m_htIndexDetails[sDisplayName]).InternalLabel;
      }

      return sInternalLabel;
   }

   private void MoreIndexesButton_MouseEnter(object sender, System.EventArgs e)
   {
      // The tooltip describes what the next click does: "+" offers more indexes and "-" offers
      // fewer.
      string sMore = m_MessageStringsResourceMgr.GetString( "MoreIndexes", m_ci );
      string sFew = m_MessageStringsResourceMgr.GetString( "FewerIndexes", m_ci );
      if ( MoreIndexesButton.Text == "+" ) // currently short list is loaded 
      {
         toolTip1.SetToolTip( MoreIndexesButton, sMore);
      }
      else // on "-" - loaded all list 
      {
         toolTip1.SetToolTip( MoreIndexesButton, sFew);
      }
   }

   /// <summary>
   /// Does the same reselection as the end of MoreIndexesButton_Click; it runs after the short list
   /// has been reloaded from the customize dialog.
   /// </summary>
   private void SelectPreviousIndexChoice(string sPrevChoice)
   {
      int nIndex = 0;
      nIndex = IndexComboBox.FindString(sPrevChoice);
      if (nIndex < 0) // does not exist in the Items collection - add it to Items
      {
         if (MoreIndexesButton.Text == "+") // adding a prev choice that may be gone from visible list
         {
            nIndex = IndexComboBox.Items.Add(sPrevChoice);
         }
         else
         {
            nIndex = 0;
         }
      }
      IndexComboBox.SelectedIndex = nIndex; // ComboBox will scroll itself into the appropriate position 
   }

   private void CustomizeButton_MouseEnter(object sender, System.EventArgs e)
   {
      string sCustomize = m_MessageStringsResourceMgr.GetString( "BrowseIndexesCustomizeToolTip", m_ci );
      toolTip1.SetToolTip( CustomizeButton, sCustomize);
   }

   private void CustomizeButton_Click(object sender, System.EventArgs e)
   {
      // The current choice is read before the customize dialog can change the lists, so it can be
      // selected again afterwards.
      string sPrevChoice = IndexComboBox.SelectedItem.ToString();
      // A fresh default list is built separately so the customize dialog can offer a reset without
      // touching m_scShortIndexList.
      StringCollection scDefaultList = null;
      //load default list upfront so it can be passed in dialog box
      LoadDefaultShortIndexList(ref scDefaultList);

      string sTitle = m_MessageStringsResourceMgr.GetString( "CustomizeDialogTitleIndexes", m_ci );
      IndexListsCustomizeDlg dlg = new IndexListsCustomizeDlg(m_App, m_htIndexDetails, 
         m_scShortIndexList, scDefaultList, sTitle);
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
         // Replaces the short list with the dialog's result; SaveSettings persists it only if the
         // user later confirms the browse with OK.
         m_scShortIndexList = dlg.ShortIndexesList;
         // The combo box is reloaded only when the short list is showing; the full list does not
         // depend on the short list, so it needs no reload.
         if (MoreIndexesButton.Text == "+")
         {
            LoadShortIndexesList();
         }
         SelectPreviousIndexChoice(sPrevChoice);
      }
   }
}
}
