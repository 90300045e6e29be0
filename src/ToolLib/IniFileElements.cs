using System;
using System.Collections.Generic;

namespace ToolLib
{
    /// <summary>
    /// Global settings for reading and writing INI files.
    /// </summary>
    public static class IniFileSettings
    {
        public static bool PreserveFormatting = true;
        public static bool AllowBlankLines = true;
        public static bool AllowEmptyValues = true;
    }

    /// <summary>
    /// One line of an INI file.
    /// </summary>
    public class IniFileElement
    {
        public string Line { get; set; }
        public IniFileElement(string line) { Line = line; }
        /// <summary>
        /// Drops the leading and trailing white space the line was written with.
        /// </summary>
        public virtual void FormatDefault() { Line = (Line ?? "").Trim(); }
    }

    public class IniFileBlankLine : IniFileElement
    {
        public IniFileBlankLine() : base("") { }
    }

    /// <summary>
    /// A [section] line.
    /// </summary>
    public class IniFileSectionStart : IniFileElement
    {
        public string SectionName { get; }
        public IniFileSectionStart(string sectionName) : base("[" + sectionName + "]") { SectionName = sectionName; }
        public override void FormatDefault() { Line = "[" + SectionName.Trim() + "]"; }
    }

    /// <summary>
    /// A key=value line.
    /// </summary>
    public class IniFileValue : IniFileElement
    {
        public string Key { get; }
        public string Value { get; }
        public IniFileValue(string key, string value) : base(key + "=" + value) { Key = key; Value = value; }
        public override void FormatDefault() { Line = Key.Trim() + "=" + Value.Trim(); }
    }

    /// <summary>
    /// The lines of one INI file, in order.
    /// </summary>
    public class IniFileNew
    {
        public List<IniFileElement> elements = new List<IniFileElement>();
    }

    /// <summary>
    /// A section of an INI file: its start line in the parent file's lines.
    /// </summary>
    public class IniFileSection
    {
        public IniFileNew parent;
        public IniFileSectionStart sectionStart;
        public IniFileSection(IniFileNew parent, IniFileSectionStart sectionStart) { this.parent = parent; this.sectionStart = sectionStart; }
    }
}
