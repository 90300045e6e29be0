using System;
using System.Resources;

namespace Infragistics.Win.UltraWinGauge
{
	/// <summary>
	/// Miscellaneous information about this assembly.
	/// </summary>
	internal class AssemblyRef
	{
		/// <summary>
		/// The prefix used in the names of the assemblies of this product.
		/// </summary>
		internal const string AssemblyPrefix   = "Infragistics";
		

		/// <summary>
		/// The build version of this assembly.
		/// </summary>
		private const string AssemblyVersionString = "Version=22.2.20222.16, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// The name of the product that this assembly is a part of.
		/// </summary>
		internal const string AssemblyProductString = 
			AssemblyPrefix + ".Win.UltraWinGauge.v22.2";

		/// <summary>
		/// The private constructor means no instance can be made; every member here is a const, so
		/// callers read them through the type name and compile the values into their own code,
		/// meaning a change only reaches other assemblies once they are rebuilt.
		/// </summary>
		private AssemblyRef() { }

		
		/// <summary>
		/// Name of the gauge design assembly.
		/// </summary>
		public const string GaugeDesignDll = "Infragistics.Win.UltraGauge.v22.2.Design" + ", " +
			AssemblyRef.AssemblyVersionString;

		/// <summary>
		/// Name of the embedded resource that contains translated strings to use for this assembly.
		/// </summary>
		public const string StringsResourceName = "Infragistics.Win.UltraWinGauge.Core.Strings";




		/// <summary>
		/// Gets the build config name used to build the ig assemblies
		/// </summary>
		internal const string BuildConfig = "Release"; 

		/// <summary>
		/// Gets the build suffix, if any, used to build the ig assemblies
		/// </summary>
		internal const string BuildSuffix = "";
	}
}
