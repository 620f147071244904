using System;
using System.Windows.Forms;

namespace UtilityLib
{
	public class Utility
	{
		public enum ActionsStatus
		{
		}
		public enum ApplyConstantDataFields
		{
		}
		public enum AuthorityWorkformTypes
		{
		}
		public enum FinalActions
		{
		}
		public enum LabelPrintForm
		{
		}
		public enum LabelPrintFormat
		{
		}
		public enum LabelPrintOffsetUnits
		{
		}
		public enum PinRecordCategory
		{
		}
		public enum RecordClassType
		{
		}
		public enum RecordMediaType
		{
		}
		public enum ReviewStatus
		{
		}
		public enum SourceStatus
		{
		}
		public class StampInfo
		{
		}
		public enum WorkflowStatus
		{
		}
		public enum actionStatusEnum
		{
		}
	}
}
