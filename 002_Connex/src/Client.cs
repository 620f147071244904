using System;
using System.Windows.Forms;

namespace Connex
{
	public class Client
	{
	}
}
