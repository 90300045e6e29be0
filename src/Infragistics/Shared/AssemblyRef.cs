/*
 * Holds compile-time string constants for this assembly's resource base name and identity values;
 * the design, name and product constants are concatenated onto one private prefix, so each stays a
 * constant expression usable in attribute arguments.
 */
using System;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Shared 
{
	#region AssemblyRef

	internal class AssemblyRef
	{
		#region Infrastructure

		internal const string BaseResourceName = @"Infragistics.Win.AppStyling.RunTime.strings";
		#endregion //Infrastructure	
        
		#region Assembly Property String Constants

		private const string AssemblyPrefix = "Infragistics";

		/// <summary>
		/// Full assembly display name in name, version, culture and public key token form, which
		/// lets a type be referenced by string.
		/// </summary>
		public const string Design = AssemblyPrefix + ".Win.v20.2.Design, Version=20.2.20202.64, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		internal const string AssemblyName = AssemblyPrefix + ".Win.AppStylistSupport.v20.2";

		internal const string AssemblyProduct = AssemblyPrefix + ".Win.AppStylistSupport";

		internal const string AssemblyDescriptionBase = "Infragistics AppStylistSupport Control class library";

		internal const string Configuration = "Release";

		internal const string ProductTitleSuffix = "";
		#endregion //Assembly Property String Constants
	}
	#endregion //AssemblyRef
}
