using System;
using System.Windows.Forms;

namespace Remoting
{
	public class RemoteResponse
	{
		public enum Status
		{
		}
	}
}
