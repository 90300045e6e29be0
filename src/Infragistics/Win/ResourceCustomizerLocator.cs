/*
 * Exposes one shared ResourceCustomizer, created once during static type initialization and never
 * replaced.
 */
using Infragistics.Shared;

namespace Infragistics.Win
{
	#region ResourceCustomizerLocator

	internal class ResourceCustomizerLocator
	{
		internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
	}
	#endregion //ResourceCustomizerLocator
}
