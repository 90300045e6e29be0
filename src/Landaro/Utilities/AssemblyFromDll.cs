using System;
using System.Diagnostics;
using System.IO;

namespace Landaro.Utilities
{
    /// <summary>
    /// The version of an assembly that ships beside the program (e.g. Landaro.Dallelix.dll).
    /// </summary>
    public static class AssemblyFromDll
    {
        /// <summary>
        /// The file version of &lt;name&gt;.dll in the program's folder; "" when the file is not there.
        /// </summary>
        public static string GetVersionStringFromAssemblyDLL(string name)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll");
            if (!File.Exists(path))
                return "";
            return FileVersionInfo.GetVersionInfo(path).FileVersion ?? "";
        }
    }
}
