using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Status bar of the main window.
	/// </summary>
	internal class ConnexionStatusBar : StatusBar
	{
		public ConnexionStatusBar(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// True while the bar should not redraw.
		/// </summary>
		public bool DisableVisualUpdate { get; set; }
	}
}
