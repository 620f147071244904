using System;
using System.Windows.Forms;
using TemplateEditor;

namespace UtilityLib
{
	/// <summary>
	/// Shared helpers and enumerations used by every part of the program.
	/// </summary>
	public class Utility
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
		/// Label print form.
		/// </summary>
		public enum LabelPrintForm
		{
		}

		/// <summary>
		/// Label print format.
		/// </summary>
		public enum LabelPrintFormat
		{
		}

		/// <summary>
		/// Units of the label print offsets.
		/// </summary>
		public enum LabelPrintOffsetUnits
		{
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
		/// Converts imported MARC-8 field data to Unicode.
		/// </summary>
		public static string ImportMARCToUnicode(string sData)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Converts Unicode field data to the ALA (MARC-8) character set for export.
		/// </summary>
		public static string ExportUnicodeToALA(string sData)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Converts Unicode data to UTF-8 for export; nUnicodeCount receives the length of the
		/// UTF-8 data in bytes.
		/// </summary>
		public static string UnicodeToUTF8(string sData, ref int nUnicodeCount)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Removes characters that are not in the MARC character set.
		/// </summary>
		public static string FilterNonMarc(string sData)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Removes script codes that are not MARC script codes; true if the data changed.
		/// </summary>
		public static bool RemoveNonMarcScriptCodes(ref string sData)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the MARC script codes (such as "(B") of the scripts in the data; with
		/// bFirstOnly, only one code.
		/// </summary>
		public static string GetScripts(string sData, bool bFirstOnly)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// True if the script code is a right-to-left script.
		/// </summary>
		public static bool DisplayRightToLeft(string sScripts)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the field text arranged for right-to-left display.
		/// </summary>
		public static string SetRTLFieldText(string sText)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Removes the direction control characters from the text.
		/// </summary>
		public static string RemoveDirectionCodes(string sText)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the text with its URL strings checked and corrected.
		/// </summary>
		public static string CheckURLStrings(string sText)
		{
			throw new NotImplementedException();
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
		/// Adds the kept schema nodes to the reserve XML string.
		/// </summary>
		public static void AppendSchemaNodesToString(SchemaNodeList nodes, ref string sXml)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Moves the schema nodes out of the reserve XML string into the node list.
		/// </summary>
		public static void ParseSchemaNodesFromString(ref string sXml, ref SchemaNodeList nodes)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stores the template's extra schema nodes for the next schema record.
		/// </summary>
		public static void PutNewScheamNodes(SchemaNodeList nodes)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Fills the list with the schema nodes the template reported.
		/// </summary>
		public static void GetNewScheamNodes(ref SchemaNodeList nodes)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Full display name of a record format.
		/// </summary>
		public static string GetFormatName(RecordMediaType type)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Display name of a workflow status.
		/// </summary>
		public static string GetStatusName(WorkflowStatus eStatus)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Display name of an action status.
		/// </summary>
		public static string GetStatusName(ActionsStatus eStatus)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Text shown in a list for a held record.
		/// </summary>
		public static string GetHeldName()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Long name of an authorization level code.
		/// </summary>
		public static string GetLongAuthoLevel(string sAuthoLevel)
		{
			throw new NotImplementedException();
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
		/// Converts a local time to the host's time.
		/// </summary>
		public static void ConvertLocalTimeToVELTARIX(DateTime dtLocal, out DateTime dtHost)
		{
			throw new NotImplementedException();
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
