using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.Samples.AppUpdater
{
	public class AppUpdater : Component
	{
	}
}
