/*
 * Describes one user-defined tool as a keymap type plus a definition, tooltip and internal menu
 * name, and converts it to and from a "Type:Definition" text. GetListAllString produces that text,
 * and GetUserToolDefinitionFromString parses it back, restoring only the type and the definition.
 */
using KeymapsLib;
//	A user defined tool
namespace Connex
{
	internal class UserToolDefinition 
	{
		/// <summary>
		/// Stays Character for instances built with the parameterless constructor.
		/// </summary>
		private Keymaps.Type m_Type = Keymaps.Type.Character;
		private string m_sDefinition;
		private string m_sToolTip;
		private string m_sInternalMenuName;
		public UserToolDefinition()
		{
		}
		public UserToolDefinition(Keymaps.Type type, string sDefinition, string sToolTip, string sInternalMenuName)
		{
			m_Type = type;
			m_sDefinition = sDefinition;
			m_sToolTip = sToolTip;
			m_sInternalMenuName = sInternalMenuName;
		}
		// userToolNumber will be used to create a unique string for the InternalMenuName
		// to use if the explicit Tool Name is not given
		public UserToolDefinition(Keymaps.Type type, string sDefinition, string sToolTip, int nUserToolNumber)
		{
			m_Type = type;
			m_sDefinition = sDefinition;
			m_sToolTip = sToolTip;
			// The name is the localized ToolsUserTools text with the number appended; for example,
			// number 3 gives that text followed by "3".
			string ToolField = AppDesktop.m_SystemResourceMgr.GetString("ToolsUserTools", AppDesktop.m_ci);
			m_sInternalMenuName = ToolField + nUserToolNumber.ToString();
		}
		public string GetListAllString()
		{
			string sType = Keymaps.TypeToString(m_Type);
			string sUserToolDefinitionStr = m_sDefinition;
			// When TypeToString returns an empty string, the definition is returned alone, with no
			// colon prefix.
			if(sType.Length > 0)
				sUserToolDefinitionStr = sType + ":" + m_sDefinition;
			return sUserToolDefinitionStr;
		}
		public Keymaps.Type Type
		{
			get{ return m_Type;}
		}
		public string Definition
		{
			get{ return m_sDefinition;}
			set{ m_sDefinition = value;}
		}
		public string ToolTip
		{
			get{ return m_sToolTip;}
			set{ m_sToolTip = value;}
		}
		public string InternalMenuName
		{
			get{ return m_sInternalMenuName;}
			set{ m_sInternalMenuName = value;}
		}
		public static UserToolDefinition GetUserToolDefinitionFromString(string sUTD)
		{
			char [] TrimChar = {};
			// An empty trim array makes TrimStart remove leading white space; a null input throws
			// before this point completes.
			sUTD = sUTD.TrimStart(TrimChar);
			UserToolDefinition utd = null;
			int nPos = sUTD.IndexOf(":");
			// Needs a colon after at least one character, so input with no colon or with a leading
			// colon returns null. The split is at the first colon, so "Macro:A:B" gives type Macro
			// and definition "A:B". An unknown prefix gives type None.
			if	(nPos > 0)
			{
				string sType = sUTD.Substring( 0, nPos);
				Keymaps.Type eType = Keymaps.Type.None;
				switch(sType)
				{
					case "Character":       eType = Keymaps.Type.Character;	break;
					case "Macro":			eType = Keymaps.Type.Macro;		break;
					case "Command":			eType = Keymaps.Type.Command;		break;
					case "Text":			eType = Keymaps.Type.Text;			break;
					default:				eType = Keymaps.Type.None;			break;
				}
				string sDefinition = sUTD.Substring( nPos + 1);
				// The tooltip and menu name are left null.
				utd = new UserToolDefinition(eType, sDefinition, null, null);
			}
			return utd;
		}
	}
}
