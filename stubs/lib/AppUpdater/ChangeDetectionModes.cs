using System;
using System.Windows.Forms;

namespace Microsoft.Samples.AppUpdater
{
	public enum ChangeDetectionModes
	{
	}
}
