using System;
using System.Security.Cryptography;
using System.Text;

namespace LicensLib
{
    /// <summary>
    /// A stable identifier of this machine: a hash of its name, operating system and processor,
    /// stored with an activation so a licence can be bound to the machine it was activated on.
    /// </summary>
    public static class FingerPrint
    {
        private static string _value;

        /// <summary>
        /// The fingerprint as eight groups of four hex digits, e.g. "1A2B-...".
        /// </summary>
        public static string Value()
        {
            if (_value != null) return _value;
            string source = "NAME>" + Environment.MachineName +
                            "\nOS>" + Environment.OSVersion.Platform + " " + Environment.OSVersion.Version +
                            "\n64>" + Environment.Is64BitOperatingSystem +
                            "\nCPU>" + Environment.ProcessorCount + " " + (Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "") +
                            " " + (Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE") ?? "");
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 16; i++)
            {
                if (i > 0 && i % 2 == 0) sb.Append('-');
                sb.Append(hash[i].ToString("X2"));
            }
            _value = sb.ToString();
            return _value;
        }
    }
}
