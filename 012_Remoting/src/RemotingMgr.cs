using System;
using System.Windows.Forms;

namespace Remoting
{
	public class RemotingMgr
	{
		public enum Service
		{
		}
	}
}
