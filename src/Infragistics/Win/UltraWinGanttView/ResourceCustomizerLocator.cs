#pragma warning disable
using System.Resources;

namespace Infragistics.Win.UltraWinGanttView
{
	#region ResourceCustomizerLocator Class

	/// <summary>
	/// Holds the one shared customizer for this assembly, so replacement texts set by an
	/// application apply everywhere the library reads it.
	/// </summary>
	internal class ResourceCustomizerLocator
	{
		/// <summary>
		/// Instances carry no state; only the static field matters.
		/// </summary>
		public ResourceCustomizerLocator()
		{
		}

		// A static location for the default ResourceCustomizer for this assembly
		//
		static internal readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
	}
	#endregion
}
