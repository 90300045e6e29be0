using System;
using System.Collections.Generic;
using System.IO;

namespace ToolLib
{
    /// <summary>
    /// A settings file in INI form ([section] and key=value lines), read and written by section and key.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Writes the value of a key in a section; the section is added at the end when it is missing.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else
            {
                int i = start + 1;
                for (; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
                {
                    if (KeyOf(lines[i]) == Key) { lines[i] = Key + "=" + Value; File.WriteAllLines(path, lines); return; }
                }
                lines.Insert(i, Key + "=" + Value);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Reads the value of a key in a section; "" when the section or key is missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path)) return "";
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int start = FindSection(lines, Section);
            if (start < 0) return "";
            for (int i = start + 1; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
            {
                if (KeyOf(lines[i]) == Key) return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            }
            return "";
        }

        public void Write(string Key, string Value, string Section)
        {
            IniWriteValue(Section, Key, Value);
        }

        public bool KeyExists(string Key, string Section)
        {
            return IniReadValue(Section, Key).Length > 0;
        }

        private static int FindSection(List<string> lines, string Section)
        {
            for (int i = 0; i < lines.Count; i++)
                if (string.Equals(lines[i].Trim(), "[" + Section + "]", StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        private static string KeyOf(string line)
        {
            int eq = line.IndexOf('=');
            return eq < 0 ? null : line.Substring(0, eq).Trim();
        }
    }
}
