namespace Infragistics.Win.UltraWinGauge
{
	#region AssemblyRef class

	internal class AssemblyRef
	{
		// Use the prefix to make some string a little easier to tweak.
		internal const string AssemblyPrefix = "Infragistics";

		/// <summary>
		/// Shared tail of a fully qualified assembly name; any version or key token change here
		/// flows into GaugeDesignDll.
		/// </summary>
		private const string AssemblyVersionString = "Version=20.2.20202.64" +
			", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";


		// Broke this string up so we can change the version at VS patch time.
		internal const string AssemblyProductString = AssemblyRef.AssemblyPrefix + ".Win.UltraWinGauge.v20.2";


		/// <summary>
		/// Fully qualified name, so designer loading depends on prefix, version and token matching
		/// exactly.
		/// </summary>
		public const string GaugeDesignDll = AssemblyRef.AssemblyPrefix + ".Win.UltraGauge.v20.2.Design, " + AssemblyVersionString;

		public const string StringsResourceName = "Infragistics.Win.UltraWinGauge.Core.Strings";

		internal const string BuildConfig = "Release";
		internal const string BuildSuffix = "";

		/// <summary>
		/// Private constructor prevents instances; members are constants only.
		/// </summary>
		private AssemblyRef()
		{
		}
	}
	#endregion //AssemblyRef class
}
