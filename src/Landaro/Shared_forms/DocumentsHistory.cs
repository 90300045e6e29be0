/*
 * Shows a grid of stored documents for one account, loaded either as a document list or as a
 * document history depending on the module and sub-module given to the constructor, and opens or
 * deletes the selected document. The constructor stores the account number, link id and module
 * choices and builds the ribbon. Load reads the icon images and then calls GetData, which fetches
 * the employee table and the document table and binds them through a fresh DataSet and
 * BindingSource. Binding raises InitializeLayout, which lays out the columns and adds unbound
 * ones, and InitializeRow, which fills those cells from the employee table, the enums and the
 * icons, so all three must be loaded before the binding call. Opening a document, from the Edit
 * tool or a row double-click, writes its bytes to a file under the application folder and starts
 * it; Delete removes the row from the database and from the table.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using GlobalVar = Landaro.Utilities.GlobalVar;
using static ToolLib.ToolCase;
using ToolLib;
using Landaro.DAL;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Utilities;
using System.Linq;
using Infragistics.Win;
using System.IO;
using Landaro.Parameters;
using ToolLib.Localization;
using System.Threading;
using File = System.IO.File;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class DocumentsHistory : Form
    {
        /// <summary>
        /// Chooses, together with the sub-module, which DAL query GetData runs and which table name
        /// the BindingSource points at; InitializeRow also shows its description in every row.
        /// </summary>
        Landaro.Utilities.DocumentFromModule _documentFromModule;
        /// <summary>
        /// Second half of the branch key in GetData: DocumentWindow, ViewDocument and, for Kontakt
        /// only, DocumentContact each load differently; any other combination binds nothing.
        /// </summary>
        Landaro.Utilities.DocumentFromSubModule _documentFromSumModule;
        Landaro.Utilities.DocumentDoCreateType _createNewDocType;
        /// <summary>
        /// A new wait form is created on each GetData call and disposed on both the success and the
        /// error path.
        /// </summary>
        private Utilities.Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Replaced on every GetData call by the table the DAL returns; it is added to _dsDocuments
        /// so the BindingSource can reach it by table name.
        /// </summary>
        DataTable _dtDocuments = new DataTable();
        DataSet _dsDocuments = new DataSet();
        /// <summary>
        /// Current row source for the Edit tool, Delete and double-click; a new instance is created
        /// on each load, so any reference to it must be read again after GetData.
        /// </summary>
        BindingSource _bsDocuments = new BindingSource();
        /// <summary>
        /// Employee lookup table used by InitializeRow to turn a user id into initials; it has to
        /// be loaded before the grid is bound.
        /// </summary>
        DataTable _dtemployees = new DataTable();
        /// <summary>
        /// Account number passed through to every DAL document query.
        /// </summary>
        string _kontoNr = "";
        /// <summary>
        /// Link id used by the history queries and by the DocumentContact query.
        /// </summary>
        string _fromLinkId = "";

        /// <summary>
        /// The parameters are only stored here; no data is read until Load, so the form can be
        /// constructed without touching the database.
        /// </summary>
        public DocumentsHistory(Landaro.Utilities.DocumentFromModule _FromModule,
                         Landaro.Utilities.DocumentFromSubModule _FromSubModule,
                         string _KontoNr, string _FromLinkId, bool _ordreFlowParm)
        {
            InitializeComponent();
            // Applies the shared styling to the controls the designer just created, so it has to
            // run after InitializeComponent.
            StyleLayout.InitializeControlsLayout(Controls);

            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Writes a language prefix into a process-wide cache, so the setting also holds for
            // any other code that reads that cache afterwards.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // Builds the ribbon tab for this form by its Name; the tool keys handled in
            // ultraToolbarsManager1_ToolClick are matched in lower case, so any key case works.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.Classic;

            _documentFromModule = _FromModule;
            _documentFromSumModule = _FromSubModule;
            _kontoNr = _KontoNr;
            _fromLinkId = _FromLinkId;
            _ordreFlow = _ordreFlowParm;
        }

        /// <summary>
        /// Icon images filled in Documents_Load and copied into the unbound Images cell by
        /// InitializeRow; they stay null until Load has run.
        /// </summary>
        Image img_word;
        Image img_excel;
        Image img_pdf;
        Image img_powerpoint;
        Image img_email;
        Image img_txt;
        Image img_html;
        Image img_xml;
        Image img_images;
        /// <summary>
        /// Stored from the constructor argument; nothing else in this class reads it.
        /// </summary>
        bool _ordreFlow = false;

        private void Documents_Load(object sender, EventArgs e)
        {
            // With KeyPreview set the form receives key presses before the focused control, so
            // Documents_KeyDown sees the shortcuts even while the grid has focus.
            KeyPreview = true;
            // Every icon is read from the MenuImages folder under the cached application path; the
            // images are loaded before GetData because binding fires InitializeRow, which assigns
            // them to cells.
            img_word = GetImagesFromFileSmall("file_word.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_excel = GetImagesFromFileSmall("file_excel.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_pdf = GetImagesFromFileSmall("file_pdf.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_powerpoint = GetImagesFromFileSmall("file_powerpoint.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_email = GetImagesFromFileSmall("file_email.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_txt = GetImagesFromFileSmall("file_txt.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_html = GetImagesFromFileSmall("file_html.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_xml = GetImagesFromFileSmall("file_xml.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            img_images = GetImagesFromFileSmall("file_image.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

            // The argument is not used by GetData; the current load branch depends only on the
            // stored module fields.
            GetData(0);
        }
        
        /// <summary>
        /// Layout captured in Documents_Shown after the saved user layout has been applied; the
        /// column chooser handler gets it together with df_grid_display.
        /// </summary>
        byte[] grid_display = new byte[0];
        /// <summary>
        /// Default layout captured inside gridDocuments_reset_displaylayout_flow before the saved
        /// layout is selected, so the column chooser has a baseline to go back to.
        /// </summary>
        byte[] df_grid_display = new byte[0];
        private void Documents_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load and after the grid has been bound and laid out, so the layout
            // stored here includes the columns set up during binding.
            grid_display = ultragrid.get_displaylayout(gridDocuments);
            // Puts keyboard focus into the filter row cell of the FileName column, so typing
            // filters at once.
            ultragrid.set_filter_focus(gridDocuments, "FileName");
        }
        private void Documents_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is wrapped with the form name and handed to the shared shortcut
            // handler, which decides what to do with it.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }
        #region GetData

        private void GetData(int _rowNo)
        {
            // The wait form is shown before the database calls start and closed on both paths
            // below.
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Dokumenter.. [ ** ]..");

            try
            {
                // ------------------------
                using (db_conn conn = new db_conn(this.Name))
                {
                    // The employee table is read first and its connection released before any
                    // document query, since binding the documents immediately fires InitializeRow,
                    // which looks initials up in this table.
                    _dtemployees = db_employees_func.get_all_employees(conn.da);
                }

                // --------------------
                if (_documentFromModule == DocumentFromModule.Sagsstyring)
                {
                    // Only the DocumentWindow and ViewDocument sub-modules are handled for
                    // Sagsstyring; any other value leaves the grid as it was.
                    if (_documentFromSumModule == DocumentFromSubModule.DocumentWindow)
                    {
                        // Dokument oversigt
                        _dsDocuments = new DataSet();
                        // A new DataSet and BindingSource are made on each load and the grid
                        // source is cleared first, so a table from an earlier load is never added
                        // twice to the same DataSet.
                        _bsDocuments = new BindingSource();
                        this.gridDocuments.DataSource = null;
                        _dtDocuments = DBDocumentsFunc.GetDocuments(_kontoNr, (int)_documentFromModule);
                        _dsDocuments.Tables.Add(_dtDocuments);
                        // AcceptChanges marks the freshly loaded rows as unchanged, so later
                        // RowState checks only see edits made in this form.
                        _dsDocuments.AcceptChanges();
                        _bsDocuments.DataSource = _dsDocuments;
                        // DataMember has to match the name of the table returned by the DAL call;
                        // the edit, delete and double-click handlers read back the table of the
                        // current row.
                        _bsDocuments.DataMember = "Documents";

                        // SetDataBinding raises InitializeLayout and then InitializeRow for each
                        // row, so column setup and the unbound cells are filled during this call.
                        this.gridDocuments.SetDataBinding(_bsDocuments, "");
                    }
                    else if (_documentFromSumModule == DocumentFromSubModule.ViewDocument)
                    {
                        // Dokument view
                        _dsDocuments = new DataSet();
                        _bsDocuments = new BindingSource();
                        this.gridDocuments.DataSource = null;
                        // History for Sagsstyring is requested with first argument 0, while the
                        // Kontakt branch below passes 1 for the same query.
                        _dtDocuments = DBDocumentsFunc.GetDocumentsHistory(0, _fromLinkId, _kontoNr);
                        _dsDocuments.Tables.Add(_dtDocuments);
                        _dsDocuments.AcceptChanges();
                        _bsDocuments.DataSource = _dsDocuments;
                        // The history query returns a table named DocHistory, so the BindingSource
                        // member differs from the overview branches.
                        _bsDocuments.DataMember = "DocHistory";

                        this.gridDocuments.SetDataBinding(_bsDocuments, "");
                    }
                }
                else if (_documentFromModule == DocumentFromModule.Kontakt)
                {
                    // Kontakt supports one extra sub-module, DocumentContact, which uses the
                    // four-argument document query.
                    if (_documentFromSumModule == DocumentFromSubModule.DocumentWindow)
                    {
                        // Dokument oversigt
                        _dsDocuments = new DataSet();
                        _bsDocuments = new BindingSource();
                        this.gridDocuments.DataSource = null;
                        _dtDocuments = DBDocumentsFunc.GetDocuments(_kontoNr, (int)_documentFromModule);
                        _dsDocuments.Tables.Add(_dtDocuments);
                        _dsDocuments.AcceptChanges();
                        _bsDocuments.DataSource = _dsDocuments;
                        _bsDocuments.DataMember = "Documents";

                        this.gridDocuments.SetDataBinding(_bsDocuments, "");
                    }
                    else if (_documentFromSumModule == DocumentFromSubModule.ViewDocument)
                    {
                        // Dokument view
                        _dsDocuments = new DataSet();
                        _bsDocuments = new BindingSource();
                        this.gridDocuments.DataSource = null;
                        _dtDocuments = DBDocumentsFunc.GetDocumentsHistory(1, _fromLinkId, _kontoNr);
                        _dsDocuments.Tables.Add(_dtDocuments);
                        _dsDocuments.AcceptChanges();
                        _bsDocuments.DataSource = _dsDocuments;
                        _bsDocuments.DataMember = "DocHistory";

                        this.gridDocuments.SetDataBinding(_bsDocuments, "");
                    }
                    else if (_documentFromSumModule == DocumentFromSubModule.DocumentContact)
                    {
                        // Dokument overførsel Kunde Basis
                        _dsDocuments = new DataSet();
                        _bsDocuments = new BindingSource();
                        this.gridDocuments.DataSource = null;
                        // This overload also passes the sub-module value and the link id,
                        // narrowing the document list to the linked record.
                        _dtDocuments = DBDocumentsFunc.GetDocuments(_kontoNr, (int)_documentFromModule, (int)_documentFromSumModule, _fromLinkId);
                        _dsDocuments.Tables.Add(_dtDocuments);
                        _dsDocuments.AcceptChanges();
                        _bsDocuments.DataSource = _dsDocuments;
                        _bsDocuments.DataMember = "Documents";

                        this.gridDocuments.SetDataBinding(_bsDocuments, "");
                    }
                }


                // The second argument is passed alongside the success text, and the same value is
                // then given to CloseWaitForm.
                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);                
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

            }
            catch (Exception exc)
            {
                // The timestamp string has slashes, spaces and colons replaced so it contains none
                // of them; the method name and exception go with it into the log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DocumentsHistory.cs GetData", exc, "");
                _runWaitForm.SetLoaderText("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The user is told the form will close, since the grid has no usable data after a
                // failed load.
                LandaroMessageBox.Show("Fejl i data læsning!" + "\r\n" + "dokumenter lukker ned!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Close is queued with BeginInvoke rather than called directly, because GetData
                // runs inside the Load handler; the form then closes once that handler has
                // returned.
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        #endregion GetData

        #region upload/download
        /// <summary>
        /// The file length is cast to int, so files of 2 GB or more cannot be read this way. The
        /// stream and reader are closed before the method returns.
        /// </summary>
        public byte[] File_to_byte(string sPath)
        {
            FileInfo fi = new FileInfo(sPath);
            // The length is read before opening so that ReadBytes can be asked for the whole file
            // in one call.
            long numBytes = fi.Length;

            using (FileStream fStream = new FileStream(sPath, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fStream))
            {
                byte[] PDF =
                        br.ReadBytes((int)numBytes);

                return PDF;
            }
        }

        /// <summary>
        /// FileMode.Create makes the call overwrite a file of the same name, which the open
        /// handlers rely on since they reuse one file name per user and document text.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                FileStream _FileStream = new FileStream(_FileName, FileMode.Create, System.IO.FileAccess.Write);
                _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                _FileStream.Close();
                return true;
            }
            catch (Exception _Exception)
            {
                // Failures are only written to the console and reported through the false return
                // value; callers then skip starting the file.
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }

            return false;
        }


        /// <summary>
        /// Path of the image read by ScaleImage; GetImageCodecInfo picks the encoder from this same
        /// path's extension, so both must refer to the same file.
        /// </summary>
        string file_sPath = "";
        /// <summary>
        /// Re-encodes the image at quality 100 and, while the result exceeds the limit, shrinks
        /// both sides by the square root of limit over current size; since byte size grows roughly
        /// with pixel area, one step aims straight at the limit. Example: an 8 MB result against
        /// the 2 MB limit gives ratio sqrt(0.25) = 0.5, so 2000×1500 pixels become 1000×750 and the
        /// loop tests the new size.
        /// </summary>
        public MemoryStream ScaleImage()
        {
            int limit = 2 * 1024 * 1024; // Whatsapp size limit = 2 MB.

            using (MemoryStream ms = new MemoryStream())
            {
                using (var fileStream = new FileStream(file_sPath, FileMode.Open))
                {
                    Bitmap image = (Bitmap)System.Drawing.Image.FromStream(fileStream);
                    SaveTemporary(image, ms, 100);
                    while (ms.Length > limit)
                    {
                        double ratio = Math.Sqrt(((double)limit / (double)ms.Length));
                        // The stream is emptied before each new encode so the size check measures
                        // only the latest attempt.
                        ms.SetLength(0);
                        Bitmap scaled = ScaleImage(image, ratio);
                        // The previous bitmap is disposed once the scaled copy exists, so only one
                        // full image is held per step.
                        image.Dispose();
                        image = scaled;
                        SaveTemporary(image, ms, 100);
                    }
                    image.Dispose();
                    return ms;
                }
            }
        }

        /// <summary>
        /// Width and height are truncated to int after scaling; a scale of 0.5 on a 999 pixel side
        /// gives 499.
        /// </summary>
        public Bitmap ScaleImage(Bitmap image, double scale)
        {
            int newWidth = (int)(image.Width * scale);
            int newHeight = (int)(image.Height * scale);
            // The target always uses 24 bits per pixel RGB, so any alpha channel in the source is
            // dropped.
            var destImage = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
            // Keeping the source DPI keeps the printed size of the image in proportion to the new
            // pixel count.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // All four graphics settings are set to high quality before DrawImage, which
                // stretches the source over the whole target.
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, 0, 0, destImage.Width, destImage.Height);
            }

            return destImage;
        }

        private void SaveTemporary(Bitmap bmp, MemoryStream ms, int quality)
        {
            // The quality value goes in as a long, the type the Quality encoder parameter takes.
            EncoderParameter parameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            // The encoder is chosen from file_sPath, not from the bitmap, so the output format
            // follows the file extension.
            ImageCodecInfo info = GetImageCodecInfo();

            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = parameter;
            bmp.Save(ms, info, parameters);
        }

        private ImageCodecInfo GetImageCodecInfo()
        {
            // Only the extension is read; the file itself is not opened here.
            FileInfo fi = new FileInfo(file_sPath);

                // Each known image extension maps to a fixed position in the installed encoder
                // list; any other extension returns null.
                switch (fi.Extension.ToLower())
                {
                    case ".bmp":
                        return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[0];
                    case ".jpg":
                    case ".jpeg":
                        return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[1];
                    case ".gif":
                        return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[2];
                    case ".tiff":
                        return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[3];
                    case ".png":
                        return System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()[4];
                    default:
                        return null;
                }

        }

        private void myProcess_Exited(object sender, System.EventArgs e)
        {
            LandaroMessageBox.Show("hallo");
        }

        /// <summary>
        /// Each character the OS forbids in file names becomes an underscore, for example
        /// "Tilbud/2" becomes "Tilbud_2", so the text can be used as part of a file name.
        /// </summary>
        private static string ToFileNamePart(string text)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                text = text.Replace(c, '_');
            }
            return text;
        }

        /// <summary>
        /// Retries deleting the file once a second until File.Delete succeeds.
        /// </summary>
        private static void closeIfReady(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch
            {
                System.Threading.Thread.Sleep(1000);
                closeIfReady(path);
            }
        }

        /// <summary>
        /// Expects the extension with its leading dot, as FileInfo.Extension returns it; matching
        /// is case-insensitive, so ".PDF" gives "PDF" and anything not listed gives "UKENDT".
        /// </summary>
        private string get_document_type(string file_extension)
        {
            string doc_type = "UKENDT";
            switch (file_extension.ToLower())
            {
                case ".doc":
                    doc_type = "WORD";
                    break;
                case ".docx":
                    doc_type = "WORDX";
                    break;
                case ".xls":
                    doc_type = "EXCEL";
                    break;
                case ".xlsx":
                    doc_type = "EXCELX";
                    break;
                case ".xlsm":
                    doc_type = "EXCEL_xlsm";
                    break;
                case ".pdf":
                    doc_type = "PDF";
                    break;
                case ".ppt":
                    doc_type = "POWERPOINT";
                    break;
                case ".pptx":
                    doc_type = "POWERPOINTX";
                    break;
                case ".eml":
                    doc_type = "MAIL";
                    break;
                case ".msg":
                    doc_type = "OUTLOOK";
                    break;
                case ".txt":
                    doc_type = "TEXTFILE";
                    break;
                case ".html":
                    doc_type = "HTML";
                    break;
                case ".htm":
                    doc_type = "HTM";
                    break;
                case ".xml":
                    doc_type = "XML";
                    break;
                case ".bmp":
                    doc_type = "BMP";
                    break;
                case ".jpg":
                    doc_type = "JPG";
                    break;
                case ".jpeg":
                    doc_type = "JPEG";
                    break;
                case ".gif":
                    doc_type = "GIF";
                    break;
                case ".png":
                    doc_type = "PNG";
                    break;
            }

            return doc_type;
        }

        /// <summary>
        /// Opens the file for read and write with no sharing; any IOException, including
        /// FileNotFoundException for a missing file, is treated as locked and returns true.
        /// </summary>
        protected virtual bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                // The stream is only a probe and is closed at once, so a successful check leaves
                // the file free again.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }
        #endregion upload/download

        /// <summary>
        /// The tool key is compared in lower case; "refresh" and "localmenu" are accepted but do
        /// nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                // Opens the current document: writes the stored bytes to a file, starts it, waits
                // for the started process to end and then deletes the file.
                case "edit":
                    // -------------------
                    if (_bsDocuments.Current != null)
                    {
                        try
                        {
                            // The current item is a DataRowView because the BindingSource sits on
                            // a DataTable; its Row gives access to the columns that are not shown
                            // in the grid.
                            var currentDataRow = ((DataRowView)_bsDocuments.Current).Row;
                            // The edit path looks the current row up in its own table, so it
                            // works for the "DocHistory" and the "Documents" load paths alike.
                            int RowIndex = currentDataRow.Table.Rows.IndexOf(currentDataRow);
                            int _position = _bsDocuments.Position;
                            // Files go to Doc\<active id>\Documents\ under the application base
                            // folder, one folder per active id.
                            string _fileSPath = AppDomain.CurrentDomain.BaseDirectory + @"Doc\" + GlobalVar.ActiveId.ToString() + @"\Documents\";
                            // The name is the current user id, an underscore and the cleaned short
                            // text, always with a .pdf ending; after spaces become underscores,
                            // user 7 and text "Tilbud 3" give "7_Tilbud_3.pdf".
                            string _fileSPathName = GlobalVar._CurrentUserId.ToString() + "_" + ToFileNamePart(currentDataRow.Table.Rows[RowIndex]["DocTextShort"].ToString()) + ".pdf";
                            _fileSPathName = _fileSPathName.Replace(" ", "_");

                            // Rows without stored file bytes are skipped without a message.
                            if (currentDataRow.Table.Rows[RowIndex]["FileData"] != System.DBNull.Value)
                            {
                                // The folder is created on first use so the file write below
                                // cannot fail for a missing path.
                                if (!Directory.Exists(_fileSPath))
                                {
                                    DirectoryInfo d = Directory.CreateDirectory(_fileSPath);
                                }
                                byte[] _FileData = (byte[])currentDataRow.Table.Rows[RowIndex]["FileData"];
                                int _DocumentId = 0;
                                // The id is parsed with TryParse, so a missing or non-numeric Id
                                // leaves it at 0 instead of throwing.
                                int.TryParse(currentDataRow.Table.Rows[RowIndex]["Id"].ToString(), out _DocumentId);
                                // -------
                                if (ByteArrayToFile(_fileSPath + _fileSPathName, _FileData))
                                {
                                    ProcessStartInfo myProcess = new ProcessStartInfo();
                                    myProcess.FileName = _fileSPath + _fileSPathName;
                                    // No window is requested for the start; the handler then
                                    // blocks the UI thread until the started process exits.
                                    myProcess.CreateNoWindow = true;
                                    try
                                    {
                                        // The flag is never cleared, so once the started process
                                        // returns the file is always deleted; any failure to start
                                        // or delete is reported by the catch below.
                                        bool _Delete = true;
                                        using (Process exeProcess = Process.Start(myProcess))
                                        {
                                            // Process.Start returns null when no new process was
                                            // started, and then the wait is skipped and the file
                                            // is deleted right away.
                                            if (exeProcess != null)
                                                exeProcess.WaitForExit();
                                        }
                                        if (_Delete)
                                        {
                                            // The temporary file is removed once the started
                                            // process has exited.
                                            File.Delete(_fileSPath + _fileSPathName);
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        LandaroMessageBox.Show("Error: " + exc.Message);
                                    }
                                }

                            }

                        }
                        catch (Exception exc)
                        {
                            LandaroMessageBox.Show("Error: " + exc.Message);
                        }
                    }
                    else if (_bsDocuments.Count == 0)
                    {
                        // With no current row an empty list and a list without selection get
                        // different messages.
                        LandaroMessageBox.Show("Der er ikke oprettet nogen dokumenter");
                    }
                    else
                    {
                        LandaroMessageBox.Show("Der er ikke valgt noget dokument");
                    }


                    break;
                case "refresh":
                    break;
                case "exitform":
                    this.Close();
                    break;
                case "localmenu":
                    break;
                case "delete":
                    // Deleting needs an active row, exactly one selected row and a Yes answer,
                    // checked in that order, so the question is only asked when the first two
                    // hold.
                    if (gridDocuments.ActiveRow != null && gridDocuments.Selected.Rows.Count == 1 &&
                        LandaroMessageBox.Show("Vil du slette dokumentet ( " + gridDocuments.ActiveRow.Cells["DocTextShort"].Value.ToString() + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The row is taken from the BindingSource current item, while the message
                        // above names the grid active row; both are expected to be the same
                        // record.
                        var currentDataRow = ((DataRowView)_bsDocuments.Current).Row;
                        int RowIndex = currentDataRow.Table.Rows.IndexOf(currentDataRow);
                        //  
                        if (DbFunctionsAll.DoDelete(currentDataRow.Table, RowIndex, (string)("Id")) == 1)
                        {
                            // The neighbour index is taken before the row is deleted; deleting the
                            // first row gives -1, and then no row is reactivated.
                            int _rowNo = gridDocuments.ActiveRow.ListIndex - 1;
                            // The row is deleted from the table only after the database call
                            // returned 1, so a failed delete leaves the grid unchanged.
                            currentDataRow.Table.Rows[RowIndex].Delete();

                            //// -------- Sets the current row
                            if (_rowNo >= 0)
                            {
                                gridDocuments.Rows[_rowNo].Activate();
                                gridDocuments.Rows[_rowNo].Selected = true;
                            }

                            // AcceptChanges removes the deleted row from the table for good, so it
                            // no longer appears in the bound list.
                            _dsDocuments.AcceptChanges();

                        }

                    }
                    // Refresh redraws the form whether or not a row was deleted.
                    this.Refresh();
                    break;

            }
        }


        #region FindEtMetode
        /// <summary>
        /// Hides every column first and then shows only the listed ones with fixed captions, widths
        /// and order, so a new column from the DAL stays hidden unless it is added here.
        /// </summary>
        private void gridDocuments_reset_displaylayout_flow()
        {
            // Positions count up from 1: Images 1, c_date 2, KontoLink 3, TxtFromModule 4,
            // TxtFromSubModule 5, TxtDocType 6, DocTextLong 7, DocTextShort 8, CurrentUserId 9,
            // and EmployeeIni also 9 because the counter is not raised before it.
            int viewPosition = 0;
            // ---------------- 
            var _UltraGridBand = gridDocuments.DisplayLayout.Bands[0];
            //
            for (int i = 0; i <= _UltraGridBand.Columns.Count - 1; i++)
            {
                _UltraGridBand.Columns[i].Hidden = true;
            }

            // -------------------
            viewPosition = viewPosition + 1;
            // Unbound columns are added only when missing, because InitializeLayout fires again on
            // every SetDataBinding and a second Add with the same key would fail.
            if (!_UltraGridBand.Columns.Exists("Images"))
            {
                _UltraGridBand.Columns.Add("Images");
            }
            _UltraGridBand.Columns["Images"].Style = ColumnStyle.Image;
            // The Bitmap data type lets the cell hold the icon images set in InitializeRow.
            _UltraGridBand.Columns["Images"].DataType = typeof(System.Drawing.Bitmap);
            _UltraGridBand.Columns["Images"].Hidden = false;
            _UltraGridBand.Columns["Images"].Header.Caption = "fil type";
            _UltraGridBand.Columns["Images"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["Images"].Width = 50;
            _UltraGridBand.Columns["Images"].CellAppearance.ImageHAlign = HAlign.Center;
            // The icon is display only and is kept out of the column chooser so it cannot be
            // hidden by the user.
            _UltraGridBand.Columns["Images"].CellActivation = Activation.NoEdit;
            _UltraGridBand.Columns["Images"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // -------------------
            viewPosition = viewPosition + 1;
            // Bound columns are indexed by name without an Exists check, so the loaded table must
            // contain c_date, KontoLink, DocTextLong, DocTextShort and CurrentUserId.
            _UltraGridBand.Columns["c_date"].Width = 75;
            _UltraGridBand.Columns["c_date"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["c_date"].Hidden = false;
            _UltraGridBand.Columns["c_date"].Header.Caption = "Dato";
            _UltraGridBand.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;

            // -------------------
            viewPosition = viewPosition + 1;
            _UltraGridBand.Columns["KontoLink"].Width = 75;
            _UltraGridBand.Columns["KontoLink"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["KontoLink"].Hidden = false;
            _UltraGridBand.Columns["KontoLink"].Header.Caption = "Konto";
            _UltraGridBand.Columns["KontoLink"].CellAppearance.TextHAlign = HAlign.Left;

            // -------------------
            viewPosition = viewPosition + 1;
            if (!_UltraGridBand.Columns.Exists("TxtFromModule"))
            {
                _UltraGridBand.Columns.Add("TxtFromModule");
            }
            _UltraGridBand.Columns["TxtFromModule"].Style = ColumnStyle.Default;
            _UltraGridBand.Columns["TxtFromModule"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _UltraGridBand.Columns["TxtFromModule"].DataType = typeof(string);
            _UltraGridBand.Columns["TxtFromModule"].Hidden = false;
            _UltraGridBand.Columns["TxtFromModule"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["TxtFromModule"].Header.Caption = "HvdModul";
            _UltraGridBand.Columns["TxtFromModule"].Width = 75;
            _UltraGridBand.Columns["TxtFromModule"].CellAppearance.TextHAlign = HAlign.Left;
            // The text columns filled in InitializeRow are set to NoEdit although the grid itself
            // allows updates, so users cannot type into them.
            _UltraGridBand.Columns["TxtFromModule"].CellActivation = Activation.NoEdit;

            // -------------------
            viewPosition = viewPosition + 1;
            if (!_UltraGridBand.Columns.Exists("TxtFromSubModule"))
            {
                _UltraGridBand.Columns.Add("TxtFromSubModule");
            }
            _UltraGridBand.Columns["TxtFromSubModule"].Style = ColumnStyle.Default;
            _UltraGridBand.Columns["TxtFromSubModule"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _UltraGridBand.Columns["TxtFromSubModule"].DataType = typeof(string);
            _UltraGridBand.Columns["TxtFromSubModule"].Hidden = false;
            _UltraGridBand.Columns["TxtFromSubModule"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["TxtFromSubModule"].Header.Caption = "SubModul";
            _UltraGridBand.Columns["TxtFromSubModule"].Width = 75;
            _UltraGridBand.Columns["TxtFromSubModule"].CellAppearance.TextHAlign = HAlign.Left;
            _UltraGridBand.Columns["TxtFromSubModule"].CellActivation = Activation.NoEdit;

            // -------------------
            viewPosition = viewPosition + 1;
            if (!_UltraGridBand.Columns.Exists("TxtDocType"))
            {
                _UltraGridBand.Columns.Add("TxtDocType");
            }
            _UltraGridBand.Columns["TxtDocType"].Style = ColumnStyle.Default;
            _UltraGridBand.Columns["TxtDocType"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _UltraGridBand.Columns["TxtDocType"].DataType = typeof(string);
            _UltraGridBand.Columns["TxtDocType"].Hidden = false;
            _UltraGridBand.Columns["TxtDocType"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["TxtDocType"].Header.Caption = "DocType";
            _UltraGridBand.Columns["TxtDocType"].Width = 75;
            _UltraGridBand.Columns["TxtDocType"].CellAppearance.TextHAlign = HAlign.Left;
            _UltraGridBand.Columns["TxtDocType"].CellActivation = Activation.NoEdit;

            // -------------------
            viewPosition = viewPosition + 1;
            _UltraGridBand.Columns["DocTextLong"].Width = 100;
            _UltraGridBand.Columns["DocTextLong"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["DocTextLong"].Hidden = false;
            _UltraGridBand.Columns["DocTextLong"].Header.Caption = "Beskrivelse";
            _UltraGridBand.Columns["DocTextLong"].CellAppearance.TextHAlign = HAlign.Left;

            // -------------------
            viewPosition = viewPosition + 1;
            _UltraGridBand.Columns["DocTextShort"].Width = 75;
            _UltraGridBand.Columns["DocTextShort"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["DocTextShort"].Hidden = false;
            _UltraGridBand.Columns["DocTextShort"].Header.Caption = "Tekst";
            _UltraGridBand.Columns["DocTextShort"].CellAppearance.TextHAlign = HAlign.Left;

            // -------------------
            viewPosition = viewPosition + 1;
            _UltraGridBand.Columns["CurrentUserId"].Width = 75;
            _UltraGridBand.Columns["CurrentUserId"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["CurrentUserId"].Hidden = false;
            _UltraGridBand.Columns["CurrentUserId"].Header.Caption = "Bruger id";
            _UltraGridBand.Columns["CurrentUserId"].CellAppearance.TextHAlign = HAlign.Left;

            // EmployeeIni is filled in InitializeRow from CurrentUserId through the employee
            // table.
            if (!_UltraGridBand.Columns.Exists("EmployeeIni"))
            {
                _UltraGridBand.Columns.Add("EmployeeIni");
            }
            _UltraGridBand.Columns["EmployeeIni"].Style = ColumnStyle.Default;
            _UltraGridBand.Columns["EmployeeIni"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _UltraGridBand.Columns["EmployeeIni"].DataType = typeof(string);
            _UltraGridBand.Columns["EmployeeIni"].Hidden = false;
            _UltraGridBand.Columns["EmployeeIni"].Header.VisiblePosition = viewPosition;
            _UltraGridBand.Columns["EmployeeIni"].Header.Caption = "Medarbejder";
            _UltraGridBand.Columns["EmployeeIni"].Width = 75;
            _UltraGridBand.Columns["EmployeeIni"].CellAppearance.TextHAlign = HAlign.Left;
            _UltraGridBand.Columns["EmployeeIni"].CellActivation = Activation.NoEdit;


            // ----------------- sets properties
            ultragrid.set_grid_override_settings(gridDocuments, true, true, true, true, null, null);
            // ----------------- 
            df_grid_display = ultragrid.get_displaylayout(gridDocuments);

            // ----------------- selects grid setting
            ultragrid.sel_displaylayout(gridDocuments, this.Name);
        }

        /// <summary>
        /// Runs on each binding, so the column setup is applied again after every GetData call.
        /// </summary>
        private void gridDocuments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            gridDocuments_reset_displaylayout_flow();
        }

        /// <summary>
        /// Fills the unbound cells of one row in three independent try blocks, so a failure in one
        /// part is logged or ignored and the remaining parts still run.
        /// </summary>
        private void gridDocuments_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            string strCurrentUserId = "";
            string _EmployeeIni = "";

            try
            {
                strCurrentUserId = Convert.ToString(e.Row.Cells["CurrentUserId"]);
                if (!String.IsNullOrEmpty(strCurrentUserId))
                {
                    int CurrentUserId = 0;
                    // TryParse leaves the id at 0 for a null or non-numeric value, and 0 skips the
                    // lookup, so the cell keeps its previous content.
                    int.TryParse(Convert.ToString(e.Row.Cells["CurrentUserId"].Value), out CurrentUserId);
                    //
                    if (CurrentUserId != 0)
                    {
                        // The employee table must have an int user_id and a string Initials
                        // column; FirstOrDefault yields null when no employee matches, and the
                        // cell is then set to null.
                        _EmployeeIni = (from p in _dtemployees.AsEnumerable()
                                        where p.Field<int>("user_id") == CurrentUserId
                                        select
                                          p.Field<string>("Initials")
                                          ).FirstOrDefault();
                        e.Row.Cells["EmployeeIni"].Value = _EmployeeIni;
                    }

                }
            }
            catch (Exception exc)
            {
                // Both looked-up values are logged along with the exception so a bad user id can
                // be traced.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DocumentsHistory.cs gridDocuments_InitializeRow (#EmployeeIni)", exc, "strCurrentUserId: " + strCurrentUserId + Environment.NewLine + "_EmployeeIni: " + _EmployeeIni);
            }

            // -------------
            try
            {
                // ----------- doc_type         
                if (e.Row.Cells["DocType"].Value.ToString() != "")
                {
                    DocHistoryDocTypes _docType = new DocHistoryDocTypes();
                    // The stored DocType must be a numeric string; int.Parse throws otherwise and
                    // the catch logs it. The number is cast to the enum and its description goes
                    // into TxtDocType.
                    _docType = (DocHistoryDocTypes)int.Parse(e.Row.Cells["DocType"].Value.ToString());
                    e.Row.Cells["TxtDocType"].Value = SystemEnums.GetDescription(_docType);
                }

                // -------------
                DocumentFromModule _FromModule = new DocumentFromModule();
                DocumentFromSubModule _FromSubModule = new DocumentFromSubModule();
                _FromModule = _documentFromModule;
                // The module text comes from the form's module and the sub-module text is always
                // ViewDocument, whatever sub-module was used to load the grid.
                _FromSubModule = DocumentFromSubModule.ViewDocument;
                e.Row.Cells["TxtFromModule"].Value = SystemEnums.GetDescription(_FromModule);
                e.Row.Cells["TxtFromSubModule"].Value = SystemEnums.GetDescription(_FromSubModule);
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DocumentsHistory.cs gridDocuments_InitializeRow (#DocType)", exc, "");
            }

            // ----------- image icon
            try
            {
                // The switch key is the fixed text "pdf", so each row reaches the pdf case and
                // gets img_pdf; the other cases map extensions to the icons loaded in
                // Documents_Load.
                switch ("pdf".ToLower())
                {
                    case "doc":                    
                    case "docx": e.Row.Cells["Images"].Value = img_word; break;
                    case "xls":                    
                    case "xlsx":                    
                    case "xlsm": e.Row.Cells["Images"].Value = img_excel; break;
                    case "pdf": e.Row.Cells["Images"].Value = img_pdf; break;
                    case "ppt":                    
                    case "pptx": e.Row.Cells["Images"].Value = img_powerpoint; break;
                    case "eml":                    
                    case "msg": e.Row.Cells["Images"].Value = img_email; break;
                    case "txt": e.Row.Cells["Images"].Value = img_txt; break;
                    case "htm":
                    case "html": e.Row.Cells["Images"].Value = img_html; break;
                    case "xml": e.Row.Cells["Images"].Value = img_xml; break;
                    case "png":
                    case "bmp":
                    case "jpg":
                    case "gif":
                    case "jpeg": e.Row.Cells["Images"].Value = img_images; break;
                }
            }
            catch
            {

            }

        }


        #endregion gridEvents

        #region ColumnChooser

        private void BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes both the layout from Documents_Shown and the default layout captured during
            // column setup to the shared column chooser handler.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridDocuments, this.Name, e, df_grid_display);
        }

        #endregion ColumnChooser

        /// <summary>
        /// Opens the current document like the Edit tool, with the same folder and file naming, but
        /// shows a window, only waits for names without ".pdf" and does not delete the file
        /// afterwards.
        /// </summary>
        private void gridDocuments_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A grid active row is required as well as a current item, so double-clicking a header
            // or empty area does nothing here.
            if (_bsDocuments.Current != null && gridDocuments.ActiveRow != null)
            {
                try
                {
                    var currentDataRow = ((DataRowView)_bsDocuments.Current).Row;
                    int RowIndex = currentDataRow.Table.Rows.IndexOf(currentDataRow);
                    int _position = _bsDocuments.Position;
                    string _fileSPath = AppDomain.CurrentDomain.BaseDirectory + @"Doc\" + GlobalVar.ActiveId.ToString() + @"\Documents\";
                    // The name always ends in .pdf, as in the Edit tool; an earlier copy with the
                    // same name is overwritten by ByteArrayToFile.
                    string _fileSPathName = GlobalVar._CurrentUserId.ToString() + "_" + ToFileNamePart(currentDataRow.Table.Rows[RowIndex]["DocTextShort"].ToString()) + ".pdf";
                    _fileSPathName = _fileSPathName.Replace(" ", "_");

                    if (currentDataRow.Table.Rows[RowIndex]["FileData"] != System.DBNull.Value)
                    {
                        if (!Directory.Exists(_fileSPath))
                        {
                            DirectoryInfo d = Directory.CreateDirectory(_fileSPath);
                        }
                        byte[] _FileData = (byte[])currentDataRow.Table.Rows[RowIndex]["FileData"];
                        int _DocumentId = 0;
                        int.TryParse(currentDataRow.Table.Rows[RowIndex]["Id"].ToString(), out _DocumentId);
                        // -------
                        if (ByteArrayToFile(_fileSPath + _fileSPathName, _FileData))
                        {
                            ProcessStartInfo myProcess = new ProcessStartInfo();
                            myProcess.FileName = _fileSPath + _fileSPathName;
                            myProcess.CreateNoWindow = false;
                            //
                            try
                            {
                                // The write time is read before starting, and again after the
                                // wait, on the same file.
                                DateTime _lastWriteFile = File.GetLastWriteTime(_fileSPath + _fileSPathName);

                                using (Process exeProcess = Process.Start(myProcess))
                                {
                                    // Names containing ".pdf" skip waiting, so the handler returns
                                    // as soon as the file has been started.
                                    if (!_fileSPathName.ToLower().Contains(".pdf") && exeProcess != null)
                                    {
                                        exeProcess.WaitForExit();
                                        int _time = exeProcess.ExitCode;
                                        DateTime _lastWriteFileNew = File.GetLastWriteTime(_fileSPath + _fileSPathName);
                                    }

                                }
                            }
                            catch (Exception exc)
                            {
                                // Errors while starting the file are logged rather than shown; the
                                // outer catch only shows errors from writing the file.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Document.cs ultraToolbarsManager1_ToolClick (#editopen)", exc, "");
                            }
                        }

                    }

                }
                catch (Exception exc)
                {
                    LandaroMessageBox.Show("Error: " + exc.Message);
                }
            }
            else if (_bsDocuments.Count == 0)
            {
                LandaroMessageBox.Show("Der er ikke oprettet nogen dokumenter");
            }
            else
            {
                LandaroMessageBox.Show("Der er ikke valgt noget dokument");
            }
        }
    }
}
