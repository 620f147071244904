using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TemplateEditor;

namespace UtilityLib
{
	/// <summary>
	/// Shared helpers and enumerations used by every part of the program.
	/// </summary>
	public partial class Utility
	{
		/// <summary>
		/// State of one record action (validate, produce, export, label ...).
		/// </summary>
		public enum ActionsStatus
		{
			None = 0,
			NONE = None,
			EnumNone = None,
			/// <summary>the action may be done</summary>
			IsAvailable = 1,
			ENABLED = IsAvailable,
			OkToDo = IsAvailable,
			/// <summary>the action is not offered for the record</summary>
			IsHidden = 2,
			IllegalToDo = IsHidden,
			/// <summary>the action was requested and is running</summary>
			RUNNING = 3,
			EnumReady = RUNNING,
			eRequested = RUNNING,
			/// <summary>the action succeeded</summary>
			COMPLETE = 4,
			SUCCESS = COMPLETE,
			EnumComplete = COMPLETE,
			eDone = COMPLETE,
			/// <summary>the action failed</summary>
			IsFailed = 5,
			FAILURE = IsFailed,
			FAILED = IsFailed,
			EnumFailed = IsFailed,
			eFailed = IsFailed
		}

		/// <summary>
		/// Which constant data fields are applied to a record, and how.
		/// </summary>
		public enum ApplyConstantDataFields
		{
			eApplyNone = 0,
			DoNotAdd = eApplyNone,
			eApplyBlanks = 1,
			eApplyAll = 2,
			eAlways = 3,
			eFixed = 4,
			eBoth = 5,
			APPLYUNIFIED = 6
		}

		/// <summary>
		/// Kinds of authority workform.
		/// </summary>
		public enum AuthorityWorkformTypes
		{
			Blank = 0,
			Conference,
			Corporate,
			Family,
			Geographic,
			NameTitle,
			Personal,
			Series,
			UniformTitle
		}

		/// <summary>
		/// Final actions taken on records (interactive and batch).
		/// </summary>
		public enum FinalActions
		{
			None = 0,
			VALIDATE = 1,
			Update = 2,
			UPDATE_REPLACE_HOLDINGS = Update,
			Produce = 3,
			PRODUCE = Produce,
			Labels = 4,
			PRODUCE_LABEL = Labels,
			Export = 5,
			EXPORT = Export,
			DeleteHoldings = 6,
			DELETE_HOLDINGS = DeleteHoldings,
			Replace = 7,
			REPLACE = Replace,
			AddToAF = 8,
			ADD = AddToAF,
			Submit = 9,
			SUBMIT = Submit
		}

		/// <summary>
		/// Label print form: the size of the label stock, which sets the lines and characters a
		/// label holds.
		/// </summary>
		public enum LabelPrintForm
		{
			/// <summary>spine 8 lines of 10 characters, pocket 4 lines of 30</summary>
			Standard = 0,
			/// <summary>spine 10 lines of 12 characters, pocket 5 lines of 36</summary>
			Large = 1
		}

		/// <summary>
		/// Label print format: the labels of one label set.
		/// </summary>
		public enum LabelPrintFormat
		{
			SpineOnly = 0,
			SpineAndPocket = 1
		}

		/// <summary>
		/// Units of the label print offsets.
		/// </summary>
		public enum LabelPrintOffsetUnits
		{
			Inches = 0,
			Millimeters = 1
		}

		/// <summary>
		/// Groups of records whose unpinned windows replace each other.
		/// </summary>
		public enum PinRecordCategory
		{
			None = 0,
			WorldCat,
			OnlineBibWorkform,
			OnlineBibSavefile,
			OnlineBibConstantData,
			LocalBibWorkform,
			LocalBibSavefile,
			LocalBibConstantDataWorkform,
			LocalBibConstantData,
			Authority,
			OnlineAuthWorkform,
			OnlineAuthSavefile,
			OnlineAuthConstantData,
			LocalAuthWorkform,
			LocalAuthSavefile,
			LocalAuthConstantDataWorkform,
			LocalAuthConstantData,
			AuthorityHistory
		}

		/// <summary>
		/// Class of the record shown in the editor. A MARC record is edited as a bibliographic
		/// record class.
		/// </summary>
		public enum RecordClassType
		{
			Bib = 0,
			eMarc = Bib
		}

		/// <summary>
		/// Format (media type) of a record. Every spelling the callers use is declared; the
		/// spellings of one format share its value. Leader layout codes: BIK books, BIM computer
		/// files, BIA maps, BIS mixed materials, BIC scores, BIB serials, BIV sound recordings,
		/// BIG visual materials.
		/// </summary>
		public enum RecordMediaType
		{
			/// <summary>no format set</summary>
			NotSpecified = -1,
			NONE = NotSpecified,
			EnumNone = NotSpecified,
			Unknown = NotSpecified,

			Book = 0,
			BOOK = Book,
			BOOKS = Book,
			Books_and_Mixed_Material = Book,
			EnumBooks = Book,
			eBooks = Book,
			ALABooks = Book,
			BIK = Book,

			ComputerFile = 1,
			CF = ComputerFile,
			COMPUTER = ComputerFile,
			COMPUTER_FILES = ComputerFile,
			Computer_Files = ComputerFile,
			EnumComputerFiles = ComputerFile,
			eComputerFiles = ComputerFile,
			ALAFiles = ComputerFile,
			BIM = ComputerFile,

			Maps = 2,
			Map = Maps,
			MAP = Maps,
			Cartography = Maps,
			EnumMaps = Maps,
			eMaps = Maps,
			ALAMaps = Maps,
			BIA = Maps,

			MixedMaterials = 3,
			Mixed = MixedMaterials,
			MISC = MixedMaterials,
			MIXEDMATERIALS = MixedMaterials,
			MIXED_MATERIALS = MixedMaterials,
			Mixed_Materials = MixedMaterials,
			EnumMixedMaterials = MixedMaterials,
			eMixedMaterials = MixedMaterials,
			ALAMixed = MixedMaterials,
			BIS = MixedMaterials,

			Scores = 4,
			Score = Scores,
			SCORE = Scores,
			MusicScore = Scores,
			Music = Scores,
			EnumScores = Scores,
			eScores = Scores,
			ALAScores = Scores,
			BIC = Scores,

			Serial = 5,
			SERIAL = Serial,
			Continuing_Resources = Serial,
			EnumSerials = Serial,
			eSerials = Serial,
			ALASerials = Serial,
			BIB = Serial,

			SoundRecordings = 6,
			Sound = SoundRecordings,
			SoundRecording = SoundRecordings,
			SOUND_RECORDING = SoundRecordings,
			RECORDING = SoundRecordings,
			EnumMusic = SoundRecordings,
			eSoundRecordings = SoundRecordings,
			ALASounds = SoundRecordings,
			BIV = SoundRecordings,
			/// <summary>BibHPBOnlineSFRecord's name for the second music format</summary>
			SCRIPT = SoundRecordings,

			VisualMaterial = 7,
			Visual = VisualMaterial,
			VISUAL = VisualMaterial,
			VISUAL_MATERIAL = VisualMaterial,
			Visual_Materials = VisualMaterial,
			VF = VisualMaterial,
			EnumVisualMaterials = VisualMaterial,
			eVisualMaterials = VisualMaterial,
			ALAVisMat = VisualMaterial,
			BIG = VisualMaterial,

			/// <summary>name authority</summary>
			Authorities = 8,
			Auth = Authorities,
			eAuth = Authorities,

			/// <summary>subject authority</summary>
			SubjectAuthorities = 9,
			AuthSH = SubjectAuthorities,
			eAuthorityAccess = SubjectAuthorities,

			ConstantData = 10
		}

		/// <summary>
		/// Review state of a save file record.
		/// </summary>
		public enum ReviewStatus
		{
			NA = 0,
			NEW = NA,
			EnumNone = NA,
			Submitted = 1,
			SUBMITTED = Submitted,
			EnumSubmitted = Submitted,
			eSubmitted = Submitted
		}

		/// <summary>
		/// Where a record came from.
		/// </summary>
		public enum SourceStatus
		{
			Initial = 0,
			Local,
			NotNew,
			DeriveRecord,
			DERIVED = DeriveRecord,
			EnumDerived = DeriveRecord,
			EnumExtracted,
			Import,
			EnumImported = Import,
			Workform,
			WORKFORM = Workform,
			EnumWorkform = Workform,
			VELTARIX,
			EnumVELTARIX = VELTARIX
		}

		/// <summary>
		/// Label stamp lines of one holding code.
		/// </summary>
		public class StampInfo
		{
			public string sLine1;
			public string sLine2;
			public string sLine3;
			public bool bPlaceAboveCallNum;
			public bool bUseAsDefault;
		}

		/// <summary>
		/// Workflow state of a record (one bit each).
		/// </summary>
		public enum WorkflowStatus
		{
			EnumNew = 0x0001,
			NEW = EnumNew,
			STAT_NEW = EnumNew,
			EnumInProcess = 0x0002,
			IN_PROCESS = EnumInProcess,
			STAT_INPROC = EnumInProcess,
			EnumInReview = 0x0004,
			IN_REVIEW = EnumInReview,
			STAT_INREVIEW = EnumInReview,
			EnumCompleted = 0x0008,
			COMPLETE = EnumCompleted,
			STAT_CMPLTE = EnumCompleted,
			EnumNeedsDARecord = 0x0010,
			NEED_DA = EnumNeedsDARecord,
			EnumDARecordComplete = 0x0020,
			DA_COMPLETE = EnumDARecordComplete,
			/// <summary>imported</summary>
			STAT_CAT = 0x0040,
			CurrentBibliographicRecord = 0x0080,
			AuthorityRecord = 0x0100
		}

		/// <summary>
		/// Batch action terms written to the batch status search.
		/// </summary>
		public enum actionStatusEnum
		{
			AddToAFReadyToProcess = 0,
			SubmitReadyToProcess,
			ReplaceReadyToProcess,
			ExportReadyToProcess,
			DelHoldReadyToProcess,
			UploadReadyToProcess,
			ProduceReadyToProcess,
			PrintLabelReadyToProcess
		}

		/// <summary>
		/// The ALA diacritics, 0xE0 to 0xFE: the Unicode combining character of each code. In
		/// MARC-8 a diacritic comes before the letter it marks, in Unicode after it.
		/// </summary>
		private const string m_sAnselDiacritics =
			"\u0309\u0300\u0301\u0302\u0303\u0304\u0306\u0307\u0308\u030C\u030A\uFE20\uFE21\u0315\u030B\u0310" +
			"\u0327\u0328\u0323\u0324\u0325\u0333\u0332\u0326\u031C\u032E\uFE22\uFE23\0\0\u0313";

		/// <summary>
		/// True for the ALA diacritics.
		/// </summary>
		internal static bool IsALADiacritic(char ch)
		{
			return ch != '\0' && m_sAnselDiacritics.IndexOf(ch) >= 0;
		}

		/// <summary>
		/// Converts imported MARC-8 field data to Unicode. Each character of sData holds one
		/// byte of the record; a byte that does not read is left out; 0x1F becomes the subfield
		/// delimiter that the editor shows.
		/// </summary>
		public static string ImportMARCToUnicode(string sData)
		{
			if (sData == null)
				return null;
			byte[] abUnicode = YazConvert("utf8", "marc8", Encoding.GetEncoding(28591).GetBytes(sData));
			return Encoding.UTF8.GetString(abUnicode).Replace('\u001F', ALAChars.SubfieldDelimiter).Normalize(NormalizationForm.FormC);
		}

		/// <summary>
		/// True if MARC-8 has a code for the text.
		/// </summary>
		private static bool IsMarc8(string sText)
		{
			return sText[0] < 0x80 || YazConvert("marc8", "utf8", Encoding.UTF8.GetBytes(sText)).Length > 0;
		}

		/// <summary>
		/// Converts Unicode field data to the ALA (MARC-8) character set for export: one
		/// character for each byte, the data ending in basic Latin. A character MARC-8 has no
		/// code for goes in its decomposed form (NFD: ά as α and an acute); a part of that it
		/// has no code for is left out.
		/// </summary>
		public static string ExportUnicodeToALA(string sData)
		{
			if (sData == null)
				return null;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < sData.Length; i++)
			{
				string sChar = (sData[i] == ALAChars.SubfieldDelimiter) ? "\u001F" : sData.Substring(i, Char.IsSurrogatePair(sData, i) ? 2 : 1);
				i += sChar.Length - 1;
				if (IsMarc8(sChar))
				{
					sb.Append(sChar);
					continue;
				}
				foreach (char chPart in sChar.Normalize(NormalizationForm.FormD))
				{
					if (IsMarc8(chPart.ToString()))
						sb.Append(chPart);
				}
			}
			return Encoding.GetEncoding(28591).GetString(YazConvert("marc8", "utf8", Encoding.UTF8.GetBytes(sb.ToString())));
		}

		/// <summary>
		/// Converts Unicode data for a UTF-8 export; nUnicodeCount receives the length of the
		/// UTF-8 data in bytes. The text keeps its characters, composed (NFC), and is encoded
		/// when the record is written out.
		/// </summary>
		public static string UnicodeToUTF8(string sData, ref int nUnicodeCount)
		{
			string sUnicode = (sData == null) ? "" : sData.Normalize(NormalizationForm.FormC);
			nUnicodeCount = Encoding.UTF8.GetByteCount(sUnicode);
			return sUnicode;
		}

		/// <summary>
		/// Removes characters that are not in the MARC (MARC-8) character set.
		/// </summary>
		public static string FilterNonMarc(string sData)
		{
			if (sData == null)
				return null;
			StringBuilder sb = new StringBuilder();
			foreach (char ch in sData)
			{
				string sChar = ch.ToString();
				if (ch < 0x80 || ch == ALAChars.SubfieldDelimiter || ch == '\u220E'
					|| m_sAnselDiacritics.IndexOf(ch) >= 0 || ExportUnicodeToALA(sChar).Length > 0)
					sb.Append(ch);
			}
			return sb.ToString();
		}

		/// <summary>
		/// The MARC script identification codes of subfield 6, and "r" for right-to-left.
		/// </summary>
		private static readonly string[] m_saMarcScriptCodes = { "(3", "(4", "(B", "$1", "(N", "(S", "(2", "r" };

		/// <summary>
		/// Removes from the subfield 6 data the script codes ("/" parts after the link) that
		/// are not MARC script codes, such as language codes of non-MARC scripts. True if the
		/// data is kept.
		/// </summary>
		public static bool RemoveNonMarcScriptCodes(ref string sData)
		{
			if (sData == null)
				return false;
			string[] saParts = sData.Split('/');
			StringBuilder sb = new StringBuilder(saParts[0]);
			for (int i = 1; i < saParts.Length; i++)
			{
				if (Array.IndexOf(m_saMarcScriptCodes, saParts[i]) >= 0)
					sb.Append('/').Append(saParts[i]);
			}
			sData = sb.ToString();
			return true;
		}

		/// <summary>
		/// The MARC script code of one character, or null for characters of no script (digits,
		/// punctuation, spaces, diacritics).
		/// </summary>
		private static string GetScript(char ch)
		{
			if (!Char.IsLetter(ch))
				return null;
			if (ch >= '\u0370' && ch <= '\u03FF')
				return "(S";
			if (ch >= '\u0400' && ch <= '\u04FF')
				return "(N";
			if (ch >= '\u0590' && ch <= '\u05FF')
				return "(2";
			if ((ch >= '\u0600' && ch <= '\u06FF') || (ch >= '\uFB50' && ch <= '\uFEFF'))
				return "(3";
			if ((ch >= '\u1100' && ch <= '\u11FF') || (ch >= '\u3000' && ch <= '\u9FFF')
				|| (ch >= '\uAC00' && ch <= '\uD7AF') || (ch >= '\uF900' && ch <= '\uFAFF')
				|| (ch >= '\uFF00' && ch <= '\uFFEF'))
				return "$1";
			if (ch < '\u0250' || (ch >= '\u1E00' && ch <= '\u1EFF'))
				return "(B";
			return null;
		}

		/// <summary>
		/// Returns the MARC script codes (such as "(B") of the scripts in the data, in the order
		/// they first occur and separated by blanks; with bFirstOnly, only the first one. Data
		/// without letters gives "".
		/// </summary>
		public static string GetScripts(string sData, bool bFirstOnly)
		{
			StringBuilder sb = new StringBuilder();
			if (sData != null)
			{
				foreach (char ch in sData)
				{
					string sScript = GetScript(ch);
					if (sScript != null && sb.ToString().IndexOf(sScript) < 0)
					{
						if (sb.Length > 0)
							sb.Append(' ');
						sb.Append(sScript);
						if (bFirstOnly)
							break;
					}
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// True if a script code is of a right-to-left script (Hebrew or Arabic).
		/// </summary>
		public static bool DisplayRightToLeft(string sScripts)
		{
			return sScripts != null && (sScripts.Contains("(2") || sScripts.Contains("(3") || sScripts.Contains("(4"));
		}

		/// <summary>
		/// Returns the field text arranged for right-to-left display: embedded right to left.
		/// RemoveDirectionCodes takes the marks away again.
		/// </summary>
		public static string SetRTLFieldText(string sText)
		{
			return "\u202B" + RemoveDirectionCodes(sText) + "\u202C";
		}

		/// <summary>
		/// Removes the direction control characters (marks, embeddings and overrides) from the
		/// text.
		/// </summary>
		public static string RemoveDirectionCodes(string sText)
		{
			if (sText == null)
				return null;
			StringBuilder sb = new StringBuilder();
			foreach (char ch in sText)
			{
				if (ch != '\u200E' && ch != '\u200F' && (ch < '\u202A' || ch > '\u202E'))
					sb.Append(ch);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns the text with its URL strings checked and corrected: a URL (from "http://",
		/// "https://" or "www.") that the editor broke over lines is joined again.
		/// </summary>
		public static string CheckURLStrings(string sText)
		{
			if (sText == null)
				return null;
			StringBuilder sb = new StringBuilder(sText);
			foreach (string sStart in new string[] { "http://", "https://", "www." })
			{
				int nPos = sb.ToString().IndexOf(sStart, StringComparison.OrdinalIgnoreCase);
				while (nPos >= 0)
				{
					int i = nPos + sStart.Length;
					while (i < sb.Length && sb[i] != ' ' && sb[i] != ALAChars.SubfieldDelimiter)
					{
						if (sb[i] == '\r' || sb[i] == '\n')
							sb.Remove(i, 1);
						else
							i++;
					}
					nPos = sb.ToString().IndexOf(sStart, i, StringComparison.OrdinalIgnoreCase);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// True if the string is not empty and holds only decimal digits.
		/// </summary>
		public static bool IsNumeric(string sValue)
		{
			if (sValue == null || sValue.Length == 0)
				return false;
			foreach (char ch in sValue)
			{
				if (!Char.IsDigit(ch))
					return false;
			}
			return true;
		}

		/// <summary>
		/// The schema nodes handed from one record's schema record to the next record made from
		/// it (PutNewScheamNodes, GetNewScheamNodes).
		/// </summary>
		private static SchemaNodeList m_NewSchemaNodes = new SchemaNodeList();

		/// <summary>
		/// Element of the reserve XML that holds the kept schema nodes.
		/// </summary>
		private const string SCHEMA_NODES_TAG = "SchemaNodes";

		/// <summary>
		/// Adds the kept schema nodes to the reserve XML string, in a SchemaNodes element at the
		/// end of its root element.
		/// </summary>
		public static void AppendSchemaNodesToString(SchemaNodeList nodes, ref string sXml)
		{
			if (nodes == null || nodes.Count == 0 || String.IsNullOrEmpty(sXml))
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			XmlElement holder = doc.CreateElement(SCHEMA_NODES_TAG);
			foreach (SchemaNode node in nodes)
				holder.InnerXml += node.OuterXml;
			doc.DocumentElement.AppendChild(holder);
			sXml = doc.OuterXml;
		}

		/// <summary>
		/// Moves the schema nodes out of the reserve XML string into the node list.
		/// </summary>
		public static void ParseSchemaNodesFromString(ref string sXml, ref SchemaNodeList nodes)
		{
			if (String.IsNullOrEmpty(sXml) || sXml.IndexOf("<" + SCHEMA_NODES_TAG) < 0)
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			XmlNode holder = doc.DocumentElement[SCHEMA_NODES_TAG];
			if (holder == null)
				return;
			if (nodes == null)
				nodes = new SchemaNodeList();
			foreach (XmlNode child in holder.ChildNodes)
				nodes.Add(new SchemaNode(child.OuterXml));
			doc.DocumentElement.RemoveChild(holder);
			sXml = doc.OuterXml;
		}

		/// <summary>
		/// Stores the template's extra schema nodes for the next schema record.
		/// </summary>
		public static void PutNewScheamNodes(SchemaNodeList nodes)
		{
			m_NewSchemaNodes.Clear();
			if (nodes != null)
			{
				foreach (SchemaNode node in nodes)
					m_NewSchemaNodes.Add(node);
			}
		}

		/// <summary>
		/// Fills the list with the schema nodes the template reported.
		/// </summary>
		public static void GetNewScheamNodes(ref SchemaNodeList nodes)
		{
			if (nodes == null)
				nodes = new SchemaNodeList();
			foreach (SchemaNode node in m_NewSchemaNodes)
				nodes.Add(node);
		}

		/// <summary>
		/// Full display name of a record format.
		/// </summary>
		public static string GetFormatName(RecordMediaType type)
		{
			switch (type)
			{
				case RecordMediaType.Book: return "Books";
				case RecordMediaType.ComputerFile: return "Computer Files";
				case RecordMediaType.Maps: return "Maps";
				case RecordMediaType.MixedMaterials: return "Mixed Materials";
				case RecordMediaType.Scores: return "Scores";
				case RecordMediaType.Serial: return "Continuing Resources";
				case RecordMediaType.SoundRecordings: return "Sound Recordings";
				case RecordMediaType.VisualMaterial: return "Visual Materials";
				case RecordMediaType.Authorities: return "Name Authority";
				case RecordMediaType.SubjectAuthorities: return "Subject Authority";
				case RecordMediaType.ConstantData: return "Constant Data";
			}
			return "";
		}

		/// <summary>
		/// Display name of a workflow status; the names of every bit set, joined by ", ".
		/// </summary>
		public static string GetStatusName(WorkflowStatus eStatus)
		{
			string[] saNames = { "New", "In Process", "In Review", "Completed", "Needs DA Record",
				"DA Record Complete", "Cataloged", "Current Bibliographic Record", "Authority Record" };
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < saNames.Length; i++)
			{
				if (((int)eStatus & (1 << i)) != 0)
				{
					if (sb.Length > 0)
						sb.Append(", ");
					sb.Append(saNames[i]);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Display name of an action status; an action not asked for shows nothing.
		/// </summary>
		public static string GetStatusName(ActionsStatus eStatus)
		{
			switch (eStatus)
			{
				case ActionsStatus.RUNNING: return "Ready";
				case ActionsStatus.COMPLETE: return "Completed";
				case ActionsStatus.IsFailed: return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Text shown in a list for a held record.
		/// </summary>
		public static string GetHeldName()
		{
			return "Held";
		}

		/// <summary>
		/// Long name of an authorization level code, such as "FULL" for "Full"; a code with no
		/// long name is shown as it is.
		/// </summary>
		public static string GetLongAuthoLevel(string sAuthoLevel)
		{
			string[] saLevels = { "Search", "Limited", "Full", "Enhance", "National Enhance", "Expert",
				"CONSER", "System Administrator" };
			if (sAuthoLevel != null)
			{
				foreach (string sLevel in saLevels)
				{
					if (String.Compare(sLevel.Replace(" ", ""), sAuthoLevel.Replace(" ", "").Replace("_", ""), true) == 0)
						return sLevel;
				}
			}
			return sAuthoLevel;
		}

		private static string m_sWebLinksFile = null;

		/// <summary>
		/// The web links file (set when the program loads a profile).
		/// </summary>
		public static string WebLinksFile
		{
			get { return m_sWebLinksFile; }
			set { m_sWebLinksFile = value; }
		}

		/// <summary>
		/// URL of a web link from the web links file (&lt;Settings&gt;&lt;section&gt;&lt;key&gt;URL...);
		/// null when the file has none. A URL may hold {0} for the caller to fill in.
		/// </summary>
		public static string GetWebLinksURL(string sSection, string sKey)
		{
			if (String.IsNullOrEmpty(m_sWebLinksFile))
			{
				return null;
			}
			string sURL = new ProfileSettings(m_sWebLinksFile).GetSetting(sSection, sKey);
			return String.IsNullOrEmpty(sURL) ? null : sURL.Trim();
		}

		/// <summary>
		/// Converts a local time to the host's time, the time of the host's zone (US Eastern).
		/// </summary>
		public static void ConvertLocalTimeToVELTARIX(DateTime dtLocal, out DateTime dtHost)
		{
			TimeZoneInfo hostZone = null;
			foreach (string sZone in new string[] { "America/New_York", "Eastern Standard Time" })
			{
				try
				{
					hostZone = TimeZoneInfo.FindSystemTimeZoneById(sZone);
					break;
				}
				catch (Exception)
				{
				}
			}
			DateTime dtUtc = dtLocal.ToUniversalTime();
			dtHost = (hostZone != null) ? TimeZoneInfo.ConvertTimeFromUtc(dtUtc, hostZone) : dtUtc;
		}

		/// <summary>
		/// Shows an exception to the user.
		/// </summary>
		public static void DisplayExceptionMsg(Exception x, IWin32Window owner, string sCaption)
		{
			DisplayExceptionMsg(x, owner, sCaption, null);
		}

		/// <summary>
		/// Shows an exception to the user, with extra text.
		/// </summary>
		public static void DisplayExceptionMsg(Exception x, IWin32Window owner, string sCaption, string sExtraText)
		{
			string sMessage = (x != null) ? x.Message : "";
			if (!String.IsNullOrEmpty(sExtraText))
			{
				sMessage = sExtraText + Environment.NewLine + sMessage;
			}
			MessageBox.Show(owner, sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
