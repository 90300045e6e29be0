/*
 * Holds compile-time string constants that name this assembly's product, its design-time assembly
 * and its string resources.
 */
#region Using directives

using System;
using System.Resources;
using System.Runtime.CompilerServices;


#endregion Using directives

namespace Infragistics.Win.UltraWinGauge
{
	internal class AssemblyRef
	{
		#region Base

		#region Constants and such
		internal const string AssemblyPrefix = "Infragistics";

		private const string AssemblyVersionString = "Version=20.1.20201.104, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		internal const string AssemblyProductString = AssemblyPrefix + ".Win.UltraWinGauge.v20.1";

		/// <summary>
		/// Joins the design assembly's simple name to the shared version, culture and key fields,
		/// giving a full assembly-qualified name.
		/// </summary>
		public const string GaugeDesignDll = "Infragistics.Win.UltraGauge.v20.1.Design, " + AssemblyVersionString;

		public const string StringsResourceName = "Infragistics.Win.UltraWinGauge.Core.Strings";
		#endregion Constants and such

		#region Constructors
		/// <summary>
		/// Private, so the class is never instantiated; only its constants are used.
		/// </summary>
		private AssemblyRef()
		{
		}
		#endregion Constructors


		internal const string BuildConfig = "Release";
		internal const string BuildSuffix = "";

		#endregion Base
	}
}
