/*
 * Holds string constants naming this assembly, its product and description, a design-time assembly
 * reference and the base name of its string resources, along with one shared resource customizer
 * instance for this assembly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using Infragistics.Shared;
using Resources = Infragistics.Win.Resources;
using System.ComponentModel.Design;

internal class AssemblyRef
{
	internal const string	BinderAssemblyName	= "Infragistics.Win.UltraWinGanttView.v20.1",
							AssemblyName		= "Infragistics.Win.UltraWinGanttView.v20.1",
							AssemblyProduct		= "Infragistics.Win.UltraWinGanttView",
							AssemblyDescriptionBase = "Infragistics UltraGanttView Control class library",
							ProductTitleSuffix = "",
							AssemblyPrefix = "Infragistics",
							#pragma warning disable 414
							Configuration = "Release"
							#pragma warning restore 414
							;

	/// <summary>
	/// Full assembly display name with name, version, culture and public key token, for places that
	/// refer to an assembly by string.
	/// </summary>
	public const string Design = "Infragistics.Win.v20.1.Design, Version=20.1.20201.104, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	public const string BaseResourceName = "Infragistics.Win.UltraWinGanttView.strings";
}

/// <summary>
/// Contains internal information about the resources in this assembly.
/// </summary>
internal class ResourceCustomizerLocator
{
	/// <summary>
	/// Static readonly, so one instance is created when the type initializes and every caller
	/// shares it.
	/// </summary>
	internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
}
