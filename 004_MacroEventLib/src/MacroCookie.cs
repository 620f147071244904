using System;
using System.Collections;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// One recorded macro step: a command and its parameters.
	/// </summary>
	public class MacroCookie
	{
		/// <summary>
		/// How a parameter is written into the macro.
		/// </summary>
		public enum Type
		{
			_string,
			_int,
			STRING,
			PORTION
		}

		private string m_sCommand;
		private string m_sObject;
		private ArrayList m_alParameters;
		private ArrayList m_alParameterTypes;

		public MacroCookie(string sCommand, string sObject)
		{
			m_sCommand = sCommand;
			m_sObject = sObject;
			m_alParameters = new ArrayList();
			m_alParameterTypes = new ArrayList();
		}

		/// <summary>
		/// Adds a parameter to the step.
		/// </summary>
		public void AddParameter(string sValue, Type eType)
		{
			m_alParameters.Add(sValue);
			m_alParameterTypes.Add(eType);
		}
	}
}
