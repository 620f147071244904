using System;
using System.Windows.Forms;

namespace Connex
{
	internal class LocalDBAuth : LocalDB
	{
	}
}
