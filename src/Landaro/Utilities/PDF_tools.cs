/*
 * Merges every file in a folder whose name starts with a given prefix into one new PDF saved in
 * the same folder, and can delete the source files afterwards. Each matched file is opened for
 * import, and its pages are added in the order the directory listing returns them. Any exception
 * makes the method return false instead of throwing.
 */
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using PdfSharp;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf;

namespace Landaro.Utilities
{
    public class PDF_tools
    {
        #region Global Var.

        static Form this_form_close;
        static Form this_form_open;
        #endregion

        public PDF_tools()
        { }

        static int _main_grid_active_row_index = 0;
        static int _active_tab = 0;

        /// <summary>
        /// folder_path must end with a directory separator, because file paths are built by plain
        /// concatenation. Example: folder "C:\out\", prefix "inv" and new_filename "merged" give
        /// "C:\out\merged_inv.pdf".
        /// </summary>
        public static bool merge_PDF_from_folder(string folder_path, string file_starts_with, bool delete_files, string new_filename)
        {
            try
            {
                // The pattern matches any extension. A non-PDF file with the prefix makes
                // PdfReader.Open fail, so the whole merge returns false before anything is saved.
                string extension = file_starts_with + "*.*";
                var dirInfo = new DirectoryInfo(folder_path);
                var files = dirInfo.GetFiles(extension);

                PdfDocument newPdfDocument = new PdfDocument();
                newPdfDocument.PageLayout = PdfPageLayout.TwoColumnLeft;
               

                foreach (var file in files)
                {
                    using (var stream = new FileStream(folder_path + file.Name, FileMode.Open))
                    {
                        // Import mode is what lets AddPage copy these pages into the other
                        // document.
                        PdfDocument pdf = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
                        int count = pdf.PageCount;
                        for (int idx = 0; idx < count; idx++)
                        {
                            PdfPage page = (pdf.PageCount > idx) ? pdf.Pages[idx] : new PdfPage();
                            page = newPdfDocument.AddPage(page);
                           
                        }
                    }
                }
                string new_file_path = folder_path + new_filename + "_" + file_starts_with + ".pdf";
                newPdfDocument.Save(new_file_path);
                // The source files are deleted only after the merged output has been saved, and
                // the output itself is kept if it was one of the matched files.
                if (delete_files)
                    foreach (var file in files)
                        if (!string.Equals(file.FullName, Path.GetFullPath(new_file_path), System.StringComparison.OrdinalIgnoreCase))
                            file.Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void print_pdf(string full_file_path)
        { }
    }
}
