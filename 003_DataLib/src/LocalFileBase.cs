using System;
using System.Windows.Forms;

namespace DataLib
{
	public class LocalFileBase
	{
		public enum Type
		{
		}
	}
}
