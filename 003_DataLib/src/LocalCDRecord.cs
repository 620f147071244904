using System;
using System.Windows.Forms;

namespace DataLib
{
	public class LocalCDRecord : LocalRecord
	{
	}
}
