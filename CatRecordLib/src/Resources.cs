/*
 * Loads localized strings from two resource tables embedded in the executing assembly, one for
 * system strings and one for messages, chosen by Type and read in the current thread's UI culture.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace CatRecordLib
{
	internal class Resources
	{
		private static ResourceManager m_SystemResourceMgr;
		private static ResourceManager m_MessageResourceMgr;
		internal enum Type {eNone, eSystem, eMessage};

		static Resources()
		{
			Assembly assm = Assembly.GetExecutingAssembly();

			m_MessageResourceMgr = new ResourceManager( "CatRecordLib.MessageStrings", assm); 
			m_SystemResourceMgr  = new ResourceManager( "CatRecordLib.SystemStrings", assm); 
		}

		/// <summary>
		/// Returns "" for a null sId or eNone; a key absent from the table comes back as null.
		/// </summary>
		static internal string LoadString(Type type, string sId)
		{
			string resString = "";

			if (sId != null)
			{
				if (type == Type.eSystem)
					resString = m_SystemResourceMgr.GetString(sId, Thread.CurrentThread.CurrentUICulture);
				else if (type == Type.eMessage)
					resString = m_MessageResourceMgr.GetString(sId, Thread.CurrentThread.CurrentUICulture);
			}

			return resString;
		}

		static internal string LoadString(Type type, string sId, string sDefault)
		{
			string resString = "";

			if (sId != null)
			{
				if (type == Type.eSystem)
					resString = m_SystemResourceMgr.GetString(sId, Thread.CurrentThread.CurrentUICulture);
				else if (type == Type.eMessage)
					resString = m_MessageResourceMgr.GetString(sId, Thread.CurrentThread.CurrentUICulture);

				// GetString gives null for a missing key, so sDefault (or "" if that is null)
				// replaces it; a null sId still returns "", not sDefault.
				if (resString == null)
				{
					if (sDefault != null)
						resString = sDefault;
					else
						resString = "";
				}
			}

			return resString;
		}
	}
}
