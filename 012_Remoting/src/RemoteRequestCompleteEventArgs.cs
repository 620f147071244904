using System;
using System.Windows.Forms;

namespace Remoting
{
	public class RemoteRequestCompleteEventArgs : EventArgs
	{
	}
}
