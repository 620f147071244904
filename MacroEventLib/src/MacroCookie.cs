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
		/// The command of the step.
		/// </summary>
		public string Command
		{
			get { return m_sCommand; }
		}

		/// <summary>
		/// The object the command belongs to (may be null or empty).
		/// </summary>
		public string Object
		{
			get { return m_sObject; }
		}

		/// <summary>
		/// The parameter values (strings), in order.
		/// </summary>
		public ArrayList Parameters
		{
			get { return m_alParameters; }
		}

		/// <summary>
		/// The MacroCookie.Type of each parameter, in order.
		/// </summary>
		public ArrayList ParameterTypes
		{
			get { return m_alParameterTypes; }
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
