using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Shown while the program starts.
	/// </summary>
	internal class SplashScreen : Form
	{
	}
}
