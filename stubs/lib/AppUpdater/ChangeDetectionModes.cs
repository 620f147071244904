// Stand-in for the ChangeDetectionModes enum of the third-party "Microsoft.Samples.AppUpdater"
// sample library (see AppUpdater.cs).
using System;

namespace Microsoft.Samples.AppUpdater
{
	/// <summary>
	/// How a newer version is detected.
	/// </summary>
	public enum ChangeDetectionModes
	{
		ModifiedDate = 0
	}
}
