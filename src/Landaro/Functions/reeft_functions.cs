/*
 * Checks that the configured connector folder exists, then writes a one-line semicolon-separated
 * record for a file row into it, followed by an empty companion file with the same base name and a
 * ".fin" extension. document_file_line reads the folder from workorder_settings and calls
 * check_reeft_folder first. When that check fails, nothing is written and false is returned. The
 * ".fin" file is created only after the text file has been closed.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.IO;

namespace Landaro.Functions
{
    public class reeft_functions
    {
        /// <summary>
        /// Returns true only when the path is non-empty and exists as a directory on this machine;
        /// otherwise it shows an error message box itself and returns false, so callers need not
        /// report the failure.
        /// </summary>
        public static bool check_reeft_folder(string _folder)
        {
            bool rt = false;

            if (string.IsNullOrEmpty(_folder))
            {
                rt = false;
                MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nMappe skal være udfyld, samt mappe skal være oprettet, og tilgængelig på denne klient!\n\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else if (!System.IO.Directory.Exists(_folder))
            {
                rt = false;
                MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nMappe " + _folder + " findes ikke på denne klient!\n\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else rt = true;

            return rt;
        }

        public static bool document_file_line(DataRow _dr_file)
        {
            bool rt = false;

            string reeft_folder = workorder_settings.wo_landaro_2_reeft_folder;
            
            if (check_reeft_folder(reeft_folder))
            {
                // The name is built from the current time with slashes, spaces and colons
                // replaced, followed by a unique suffix so two calls within the same second
                // yield different names.
                string output_txt = "doc_" + System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "") + "_" + Guid.NewGuid().ToString("N");
                // The path joins the folder, a backslash and then a forward slash before the file
                // name, so the separators are mixed.
                string output_path_wo = reeft_folder + @"\";

                string line_seperator = ";";
                string doc_type = "5";

                // A DBNull or empty Description falls back to a fixed default note, so the notes
                // field is never empty.
                string doc_notes = "";

                if (_dr_file["Description"] != DBNull.Value)
                    doc_notes = _dr_file["Description"].ToString();

                if (doc_notes == "")
                    doc_notes = "Denne fil kommer fra Landaro";

                // Opened with append set to false and Windows-1252 encoding; the GUID suffix in
                // the name makes overwriting an existing file unlikely.
                StreamWriter objWriter = new StreamWriter(output_path_wo + "/" + output_txt + ".txt", false,System.Text.Encoding.GetEncoding(1252));

                // main line contents
                if (_dr_file != null)
                {
                    // entity type: workorder
                    objWriter.Write("24");
                    objWriter.Write(line_seperator);
                    // docid "arkaid from wo"
                    objWriter.Write("\"" + _dr_file["FromLinkId"].ToString()+ "\"");
                    objWriter.Write(line_seperator);
                    // no ext
                    objWriter.Write("\"\"");
                    objWriter.Write(line_seperator);
                    // document type
                    objWriter.Write("\"" + doc_type + "\"");
                    objWriter.Write(line_seperator);
                    // filename
                    objWriter.Write("\"" + _dr_file["FileName"].ToString() + "\"");
                    objWriter.Write(line_seperator);
                    // filepath/"" : path is local on the server: D:\LandaroSystem\WorkOrder\WorkOrder
                    objWriter.Write("\"\"");
                    objWriter.Write(line_seperator);
                    // office doc memo/notes
                    objWriter.Write("\"" + doc_notes + "\"");
                    objWriter.Write(line_seperator);
                    // The trailing empty field closes the eight-field record, e.g. FromLinkId 17,
                    // FileName a.pdf and Description Plan give 24;"17";"";"5";"a.pdf";"";"Plan";""
                    // followed by a newline.
                    objWriter.Write("\"\"");
                    objWriter.Write(objWriter.NewLine);
                }
                // Closing flushes the record before the ".fin" file exists, so the ".fin" never
                // appears ahead of a complete text file.
                objWriter.Close();

                // create fin file after the filestream writer is closed
                StreamWriter objWriter2 = new StreamWriter(output_path_wo + "/" + output_txt + ".fin", false);
                objWriter2.Close();
                // True is reached only after both files are written; exceptions from the writers
                // are not caught here and reach the caller.
                rt = true;
            }
            return rt;
        }
    }
}
