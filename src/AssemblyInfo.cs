using System.Reflection;
using System.Runtime.CompilerServices;

// Information about this assembly is defined by the following attributes.  
// Change them to the values specific to your project.

[assembly: AssemblyTitle("Landaro.Salg")]
[assembly: AssemblyDescription("Landaro Facturaer En")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("Landaro.Salg")]
[assembly: AssemblyCopyright("Copyright © 2012 www.erp-vendor.example")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// The assembly version has the format "{Major}.{Minor}.{Build}.{Revision}".

[assembly: AssemblyVersion("2.0.0.0")]

// The following attributes specify the key for the sign of your assembly. See the
// .NET Framework documentation for more information about signing.
[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("")]
