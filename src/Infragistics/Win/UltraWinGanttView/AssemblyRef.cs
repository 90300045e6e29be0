#pragma warning disable
using System;
[assembly:System.Runtime.CompilerServices.InternalsVisibleTo("Infragistics.Win..Test.UltraWinGanttView, PublicKey=002400000c800000940000000602000000240000525341310004000001000100a1c84bb2e478aba7fa3f7e9bf87771a42aca42ca1bbbd81141c5564cb924c07f1c8d1632349547f4f267d1a575393304b7997e9f4b5e97aca93e22855fac33bbdaef9ac2d1b6b7925553e8b22bc9821bb30c96a10669c20b25bfff1398b7eb4f308ceb435df931a51038c1e33cc6cd8d3e58fa5069408d84c105c8b76601c4e")]
[assembly:System.Runtime.CompilerServices.InternalsVisibleTo("Infragistics.Win..Test.Ent.UltraWinGanttView, PublicKey=002400000c800000940000000602000000240000525341310004000001000100a1c84bb2e478aba7fa3f7e9bf87771a42aca42ca1bbbd81141c5564cb924c07f1c8d1632349547f4f267d1a575393304b7997e9f4b5e97aca93e22855fac33bbdaef9ac2d1b6b7925553e8b22bc9821bb30c96a10669c20b25bfff1398b7eb4f308ceb435df931a51038c1e33cc6cd8d3e58fa5069408d84c105c8b76601c4e")]
[assembly:System.Security.SecurityRules(System.Security.SecurityRuleSet.Level1)]
[assembly: System.CLSCompliant(true)]
[assembly: System.Security.AllowPartiallyTrustedCallers]
/// <summary>
/// Neutral culture is English, so English texts ship in the main assembly and satellite assemblies
/// are probed only for other cultures.
/// </summary>
[ assembly: System.Resources.NeutralResourcesLanguage( "en" ) ]
[ assembly: System.Reflection.AssemblyFileVersion( "20.2.20202.64" ) ]
[ assembly: System.Reflection.AssemblyInformationalVersion( "20.2.20202.64" ) ]
namespace Infragistics.Win.UltraWinGanttView {
	#region AssemblyRef
	/// <summary>
	/// Single place for the names and identity strings this assembly uses for resources,
	/// design-time lookup and error reporting; the constants are compiled into their callers.
	/// </summary>
	internal class AssemblyRef
	{
		// Infragistics resources base resource name.
		//
		public const string BaseResourceName = @"Infragistics.Win.UltraWinGanttView.strings";

		// Namespace prefix.
		//
		internal const string AssemblyPrefix = "Infragistics";

        /// <summary>
        /// Full strong name of the design-time assembly, so its version and public key token must
        /// change together with the build version in the attributes above; otherwise the designer
        /// reference no longer resolves.
        /// </summary>
        public const string Design = "Infragistics.Win.v20.2.Design, Version=20.2.20202.64, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        
        // Binder assembly name, no key info.
		//
		internal const string BinderAssemblyName = "Infragistics.Win.UltraWinGanttView.v20.2";

		// Assembly name, used by the assembly binder to find the actual assembly we're in.
		//
		internal const string AssemblyName = "Infragistics.Win.UltraWinGanttView.v20.2";

		// AssemblyProduct value, used in reporting assembly related errors.
		//
		internal const string AssemblyProduct = "Infragistics.Win.UltraWinGanttView";

		// AssemblyDescription value, used in reporting assembly related errors.
		//
		internal const string AssemblyDescriptionBase = "Infragistics UltraGanttView Control class library"; 

		// Configuration value, such as Release or Debug, used in reporting assembly related errors.
		//
		internal const string Configuration = "Release";

		// ProductTitle suffix value, used in Reporting assembly related errors.
		//
		internal const string ProductTitleSuffix = "";
	}
	#endregion // AssemblyRef	
}
