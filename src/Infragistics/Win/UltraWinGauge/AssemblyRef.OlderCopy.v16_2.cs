using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGauge
{
	/// <remarks>
	/// [From VS7]
	///	NOTE: For Infragistics UltraWin controls, this class name (and its
	///	namespace) MUST be the same as all other Infragistics controls.
	///	This is because we need to use reflection to get some assembly-level
	///	attributes that do not reside in this same assembly.
	/// </remarks>

	internal class AssemblyRef
	{
		// NOTE: For Infragistics UltraWin controls, fields and properties defined on the
		//       AssemblyRef class MUST be either internal or private so the are not
		//       exposed and do not show up in Intellisense.

		internal const string AssemblyPrefix		= "Infragistics";
		/// <summary>
		/// The version and public key token are spliced into assembly-qualified names such as
		/// GaugeDesignDll, so they must match the built assembly exactly, with no space after each
		/// comma.
		/// </summary>
		private const string AssemblyVersionString	= "Version=16.2.20162.2182"
														+ ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";	// No space after comma!
		/// <summary>
		/// AssemblyPrefix and the product suffix are joined at compile time into one constant.
		/// </summary>
		internal	const string AssemblyProductString	= AssemblyPrefix
														+ ".Win.UltraWinGauge.v16.2";	// Used by C# editor for Raw Input and Resx Translation

		/// <summary>
		/// This is an assembly-qualified name built from the prefix, product, design suffix and
		/// version string, so all four must agree.
		/// </summary>
		public const string GaugeDesignDll = "Infragistics" + ".Win.UltraGauge.v16.2" + ".Design, " + AssemblyVersionString;
		public const string StringsResourceName = "Infragistics.Win.UltraWinGauge.Core.Strings";

		// Storing the build configuration on our AssemblyRef so we can see it when we load the assembly.
		internal const string BuildConfig = "Release";
		internal const string BuildSuffix = "";

		#region Private Constructor
		/// <summary>
		/// The private constructor keeps this holder of constants from being created.
		/// </summary>
		private AssemblyRef()
		{
		}
		#endregion //Private Constructor
	}
}
