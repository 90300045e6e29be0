using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ToolLib {
	/// <summary>
	/// StreamWriter for writing INI settings files
	/// </summary>
	public class IniFileWriter : StreamWriter {
		/// <summary>
		/// Constructs a new IniFileWriter
		/// </summary>
		/// <param name="str">Stream to write to</param>
		public IniFileWriter(Stream str):base(str) {}
		/// <summary>
		/// Constructs a new IniFileWriter
		/// </summary>
		/// <param name="str">Path to the file to write to</param>
		public IniFileWriter(String str):base(str) {}
		/// <summary>
		/// Constructs a new IniFileWriter
		/// </summary>
		/// <param name="str">Stream to write to</param>
		/// <param name="enc">Character Encoding to use</param>
		public IniFileWriter(Stream str, Encoding enc):base(str, enc) {}
		/// <summary>
		/// Constructs a new IniFileWriter
		/// </summary>
		/// <param name="str">Path to the file to write to</param>
		/// <param name="append">Whether to append to the end of the file, or to delete whatever data is there already</param>
		public IniFileWriter(String str, bool append):base(str, append) {}
		/// <summary>
		/// Writes an IniFileElement, and a newline, to the stream
		/// </summary>
		/// <param name="element">Element to write</param>
		public void WriteElement(IniFileElement element) {
			// Without PreserveFormatting the element itself is reformatted before it is written,
			// so the caller's object changes.
			if (!IniFileSettings.PreserveFormatting) element.FormatDefault();
			// Blank lines are written only when AllowBlankLines is set, and values whose Value is
			// "" only when AllowEmptyValues is set.
			if ((!(element is IniFileBlankLine) || IniFileSettings.AllowBlankLines) && !(!IniFileSettings.AllowEmptyValues && element is IniFileValue && ((IniFileValue)element).Value == "")) WriteLine(element.Line);
		}
		/// <summary>
		/// Calls WriteElement for each element in the collection passed as an argument
		/// </summary>
		/// <param name="elements">Enumerable collection of elements to write</param>
		public void WriteElements(IEnumerable<IniFileElement> elements) {
				// Code that locks the same collection cannot change it while it is being written.
				lock (elements) {
					foreach (IniFileElement i in elements) WriteElement(i);
				}
		}
		/// <summary>
		/// Writes an IniFileNew to the stream
		/// </summary>
		/// <param name="file">IniFileNew instance containing the data to write</param>
		public void WriteIniFile(IniFileNew file) {
			WriteElements(file.elements);
		}
		/// <summary>
		/// Writes an IniFileSection, and all of its child elements, to the stream
		/// </summary>
		/// <param name="section">Section to write</param>
		public void WriteSection(IniFileSection section) {
			WriteElement(section.sectionStart);
			// Writes the elements after the section start up to the next section start or the end
			// of the parent's list; the section start should be in that list.
			for (int i = section.parent.elements.IndexOf(section.sectionStart) + 1; i < section.parent.elements.Count; i++) {
				if (section.parent.elements[i] is IniFileSectionStart) return;
				WriteElement(section.parent.elements[i]);
			}
		}
	}
}
