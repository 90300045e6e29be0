/*
 * Turns the prepared import lines into ledger journal rows in the finance database. For each line
 * it also stores any files in the attachment folder that match the line's file name as documents.
 * It can also download import files by FTP or SFTP and pick a document folder. The create button
 * calls BuildLineList(false) and then reads Insert_Items, checks the accounts in _LedgerSettings,
 * and stages one KasseKladde per line in an EF context that is saved and replaced every 500 lines.
 * It writes each attachment through DBDocuments at once, linked by the line's unique_guid_line.
 * When _FtpSettings.Ftp_UseFtpImport is set, attachments and the import file are moved into a
 * time-stamped DONE subfolder. _runWaitForm is a field shared by both buttons and the outer catch,
 * and CurrentFile is set before the file helpers run.
 */
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Landaro.Functions.UX;

namespace Landaro.ImportDef.Forms
{
    public partial class ImportLedger : Form
    {
        private void BtnCreateLedger_Click(object sender, EventArgs e)
        {
           
            // Runs before anything else, so the loop below works on whatever Insert_Items holds
            // after this call.
            BuildLineList(false);
        
            using (var conn = new db_conn())
            {
                try
                {
                    var _total = 0.00m;
                    // If no ledger row is active, ActiveRow is null and this throws into the outer
                    // catch, which logs the error instead of showing the message in the else
                    // branch.
                    string _journal = CbLedgers.ActiveRow.Cells["NummerSerieName"].Value.ToString();

                    // Both lookups run even when an account field is empty; the condition below
                    // ignores the result for an empty field.
                    bool _has_acc = DAL.DBFinansKontiFunc.FinansKontoFindes(_LedgerSettings.Acount);
                    bool _has_offset_acc = DAL.DBFinansKontiFunc.FinansKontoFindes(_LedgerSettings.OffsetAcount);

                    // Lines are written only when a ledger id is set and each account chosen on the
                    // screen exists. An account left empty is not checked.
                    if (_LedgerSettings.Ledger_Id > 0 && (_has_acc || string.IsNullOrEmpty(_LedgerSettings.Acount)) && (_has_offset_acc || string.IsNullOrEmpty(_LedgerSettings.OffsetAcount)))
                    {
                        // ecc belongs to this method alone. It is replaced after every 500 lines
                        // and disposed after the final save.
                        var fieldRefields = Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroFinanceEntities");
                        LandaroFinanceEntities ecc = new LandaroFinanceEntities(fieldRefields);

                        // Kept in a field rather than a local so the outer catch can close it if a
                        // later step throws.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Loading.. [ Opretter kladdeposter ]..");

                        int _cnt = 0;
                        var _last_bilag = 0;
                        string _local_imported_folder = _LedgerSettings.AttachedFileFolder;

                        // The format gives one folder per run to the second. An attachment folder
                        // of C:\Import gives C:\Import\DONE\ followed by the stamp. It is computed
                        // up front so every file moved in this run lands in the same folder.
                        string folderName = string.Format("{0:yyyy-MM-dd_HH-mm-ss}", System.DateTime.Now);
                        string _to_local_imported_folder = _local_imported_folder + "\\DONE\\" + folderName;

                        foreach (var item in Insert_Items)
                        {
                            _cnt++;
                            // The form is passed by ref, so the helper is able to assign
                            // _runWaitForm.
                            wait_form.set_counter(_cnt, Insert_Items.Count, ref _runWaitForm, "Opretter kladdelinje: ", "");

                            _total = _total + item.Belob;

                            // Every field is copied one to one from the prepared line. KladdeId
                            // and Company come from the line itself, not from the ledger chosen on
                            // screen.
                            var LedgerJournalAdd = new KasseKladde();
                            LedgerJournalAdd.Dato = item.Dato;

                            LedgerJournalAdd.DType = item.DType;
                            LedgerJournalAdd.DKontoNr = item.DKontoNr;
                            LedgerJournalAdd.Tekst = item.Tekst;
                            LedgerJournalAdd.MomsKode = item.MomsKode;
                            LedgerJournalAdd.MType = item.MType;
                            LedgerJournalAdd.Belob = item.Belob;
                            LedgerJournalAdd.Mkonto = item.Mkonto;
                            LedgerJournalAdd.Dim = item.Dim;
                            LedgerJournalAdd.BilagsNr = item.BilagsNr;
                            LedgerJournalAdd.KladdeId = item.KladdeId;
                            LedgerJournalAdd.Company = item.Company;
                            LedgerJournalAdd.Kurs = item.Kurs;
                            LedgerJournalAdd.Valuta = item.Valuta;

                            LedgerJournalAdd.Moms = item.Moms;
                            LedgerJournalAdd.Netto = item.Netto;
                            LedgerJournalAdd.post_type = item.post_type;
                            LedgerJournalAdd.due_date = item.due_date;
                            LedgerJournalAdd.BelobRV = item.BelobRV;
                            LedgerJournalAdd.NettoRV = item.NettoRV;
                            LedgerJournalAdd.line_no = item.line_no;
                            LedgerJournalAdd.tax_code = item.tax_code;
                            LedgerJournalAdd.unique_guid_line = item.unique_guid_line;
                            

                            // Only stages the row; nothing reaches the database until EF_Save is
                            // called.
                            ecc.KasseKladde.Add(LedgerJournalAdd);

                            if (_cnt % 500 == 0)
                            {
                                _runWaitForm.BringToFront();
                                _runWaitForm.SetLoaderText("Gemmer linjer...");
                                Landaro.Utilities.EF.EF_Save.LandaroFinanceContext(ecc);
                                ecc.Dispose();
                                ecc = new LandaroFinanceEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroFinanceEntities"));
                            }

                            #region Filer fra parent mappen, findes i linjen for import fil i kladden

                            // The line's Filename is used as a GetFiles search pattern, so a
                            // pattern with wildcards can match several files, and each becomes its
                            // own document. A null Filename makes GetFiles throw, which the catch
                            // below reports.
                            if (!string.IsNullOrEmpty(_LedgerSettings.AttachedFileFolder))
                            {
                                // A failure here is shown for this line only. The journal row is
                                // already staged and the loop goes on to the next line.
                                try
                                {
                                    var d = new DirectoryInfo(_LedgerSettings.AttachedFileFolder);
                                    FileInfo[] Files = d.GetFiles(item.Filename);

                                    var document_type = "";
                                    foreach (FileInfo _file in Files)
                                    {
                                        // IsFileLocked, ScaleImage and File_to_byte take no file
                                        // argument; this field is set to the current file before
                                        // they are called.
                                        CurrentFile = _file;
                                        if (!IsFileLocked())
                                        {

                                            // The comparison below is exact, so only these
                                            // upper-case results choose the scaled-image path;
                                            // every other type is stored as raw bytes.
                                            document_type = get_document_type(_file.Extension);

                                            byte[] File_data = null;
                                            if (document_type == "BMP" | document_type == "JPG" | document_type == "JPEG" | document_type == "GIF" | document_type == "PNG")
                                                File_data = ScaleImage().ToArray();
                                            else
                                                File_data = File_to_byte();

                                            DocumentsEntities DocAdd = new DocumentsEntities();

                                            DocAdd.company = GlobalVar.ActiveId;
                                            DocAdd.createdBy = GlobalVar._CurrentMedarbejderId;
                                            DocAdd.createdDate = System.DateTime.Now;
                                            // With Tekst "Rent" and Belob 1250.00, the text is
                                            // "Kassekladde: Rent (1250.00)". The amount uses the
                                            // current culture, so it may show as 1250,00.
                                            DocAdd.description = "Kassekladde: " + item.Tekst + " (" + item.Belob + ")";
                                            DocAdd.documentData = File_data;
                                            DocAdd.documentTypesId = 0;
                                            DocAdd.fileName = _file.Name;
                                            DocAdd.fileExtension = _file.Extension.Replace(".", "");
                                            DocAdd.fileSize = _file.Length;
                                            // fromLinkId and kontoNr both carry the line's
                                            // unique_guid_line, which ties the document to the
                                            // journal row copied above.
                                            DocAdd.fromLinkId = item.unique_guid_line;
                                            DocAdd.fromModule = 0;
                                            DocAdd.fromSubModule = 9;
                                            DocAdd.kontoNr = item.unique_guid_line;
                                            DocAdd.locked = false;
                                            DocAdd.lockedBy = -1;
                                            DocAdd.modifiedBy = -1;
                                            DocAdd.modifiedDate = System.DateTime.Now;
                                            DocAdd.mobil_id = "";

                                            var _DB_Doc = new DBDocuments();
                                            // Writes through its own DBDocuments object, separate
                                            // from ecc and its batching.
                                            _DB_Doc.OpretDocuments(DocAdd);
                                            _DB_Doc.Dispose();
                                            DocAdd = new DocumentsEntities();
                                            #region ftp behandling for linje..
                                            // The file is moved only after its document is stored.
                                            // If the move fails, only a message is shown and the
                                            // file stays in the attachment folder.
                                            if (_FtpSettings.Ftp_UseFtpImport)
                                            {
                                                if (!Directory.Exists(_to_local_imported_folder)) Directory.CreateDirectory(_to_local_imported_folder);

                                                string filename = Path.GetFileName(_file.Name);
                                                string destFile = Path.Combine(_to_local_imported_folder, filename);

                                                try
                                                {
                                                    File.Move(_file.FullName, destFile);
                                                }
                                                catch
                                                {
                                                    LandaroMessageBox.Show(_file.Name + " er lag på linjen i kassekladden, men det var ikke muligt at flytte til " + (Environment.NewLine) + destFile, "Error");
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            // A locked file gets no document and is not moved; the
                                            // message appears once per locked file.
                                            LandaroMessageBox.Show(_file.Name + " er åbnet fra et andet program", "Error");
                                        }
                                    }
                                }                                
                                catch (Exception ex)
                                {
                                    LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message, "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                            #endregion
                            _last_bilag = item.BilagsNr;
                        }

                        // Saves the lines after the last full batch of 500. When the count is an
                        // exact multiple of 500, nothing is pending.
                        Landaro.Utilities.EF.EF_Save.LandaroFinanceContext(ecc);
                        ecc.Dispose();

                        #region kun FTP
                        // After all lines, the import file named in tbFileName is moved into the
                        // same DONE folder as the attachments.
                        if (_FtpSettings.Ftp_UseFtpImport)
                        {
                            #region evt flyt til done
                            string _FileName_to_move = System.IO.Path.GetFileName(tbFileName.Text);
                            var _path_to_move = System.IO.Path.GetPathRoot(tbFileName.Text);
                            if (!Directory.Exists(_to_local_imported_folder)) Directory.CreateDirectory(_to_local_imported_folder);
                            var destFile2 = "";
                            // On a name clash, a random number from 0 to 9999 is put in front, so
                            // bank.csv may become 4821_bank.csv.
                            if (!File.Exists(_to_local_imported_folder + "\\" + _FileName_to_move))
                            {
                                destFile2 = System.IO.Path.Combine(_to_local_imported_folder, _FileName_to_move);
                            }
                            else
                            {
                                var r = new Random();
                                destFile2 = _to_local_imported_folder + "\\"+ r.Next(10000).ToString() + "_" + _FileName_to_move;
                            }

                            // This runs after the final save, so an exception here goes to the
                            // outer catch with the journal rows already written.
                            File.Move(tbFileName.Text, destFile2);
                            #endregion
                        }
                        #endregion


                        _runWaitForm.SetLoaderText("Opret kladde. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // Reset only on success: the button is disabled and the file name and grid
                        // are cleared. The else branch leaves the screen as it was.
                        BtnCreateLedger.Enabled = false;
                        tbFileName.Text = "";

                        GridFileList.DataSource = null;
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1
                            , "Kladdeposter oprettet"
                            , "Kladdeposter er oprettet!"
                            , "Kassekladde Import"
                            ,"KKImport " + System.DateTime.Now.Date
                            , new System.Drawing.Size(300, 200));
                    }
                    else
                        Landaro.Utilities.LandaroMessageBox.Show("Valg af kladde mangler!\neller\nmodkonto findes ikke", "www.supplier.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception Ex)
                {
                    // The form may be null or already disposed when the exception came before it
                    // was created or after it was closed.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    Landaro.Utilities.Log_files.DebugErrorDialoge("", Ex);
                }
            }
        }

        /// <summary>
        /// The protocol is picked from Ftp_ProtocolType without regard to case. Any value other
        /// than FTP or SFTP, or FTP import switched off, downloads nothing and just closes the wait
        /// form. The popup appears only when at least one file was fetched. A null protocol type
        /// throws and ends in the catch.
        /// </summary>
        private void BtnSyncFtp_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Henter.. [ Filer fra Ftp) ]..");

            try
            {
                if (_FtpSettings.Ftp_UseFtpImport)
                {
                    if (_FtpSettings.Ftp_ProtocolType.ToUpper() == "FTP")
                    {
                        var cnt = Ftp_files.DownloadFromFtp(_FtpSettings);
                        if (cnt > 0)
                        {
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1
                                , "Filer fra ftp."
                                , "Der er hentet " + cnt.ToString() + " filer fra ftp."
                                , "Kassekladde Import"
                                ,"KKImport " + System.DateTime.Now.Date
                                , new System.Drawing.Size(300, 200));
                        }
                    }
                    else if (_FtpSettings.Ftp_ProtocolType.ToUpper() == "SFTP")
                    {
                        var cnt = SFtp_files.DownloadFromSFtp(_FtpSettings);
                        if (cnt > 0)
                        {
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1
                                , "Filer fra ftp."
                                , "Der er hentet " + cnt.ToString() + " filer fra ftp."
                                , "Kassekladde Import"
                                ,"KKImport " + System.DateTime.Now.Date
                                , new System.Drawing.Size(300, 200)); 
                        }
                    }
                }

                _runWaitForm.SetLoaderText("Filer hentet", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception Ex)
            {
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                string _prefix = "TryCatch";
                var _now = System.DateTime.Now;
                // The time stamp is DateTime.Now in the current culture's format with slashes and
                // spaces turned into underscores and colons removed, so its exact shape depends on
                // the culture.
                Landaro.Utilities.Log_files.Error_log_email(_prefix, _now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportLedger.cs BtnSyncFtp_Click (#FULL)", Ex, "");
            }
        }


        /// <summary>
        /// The dialog opens at the FTP local folder. tbDocFolder changes only on OK with a
        /// non-blank path.
        /// </summary>
        private void BtnDocFolder_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = _FtpSettings.Ftp_LocalFolder;

                DialogResult result = fbd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    tbDocFolder.Text = fbd.SelectedPath;
                }
            }
        }


        /// <summary>
        /// Starts from the default no-VAT code. Only the "Finans" type looks up dt_Accounts by
        /// KontoNr; any other type returns the default. If several rows match, the last one wins.
        /// When a tax_code value does not parse, TryParse sets the result to 0, not to the default.
        /// Any exception is swallowed and returns the value reached so far.
        /// </summary>
        int get_line_TAX_code(string _type, string _no)
        {
            var output_tax_code = Landaro.Parameters.finance_settings.default_no_vat;
            try
            {
                var rows = new System.Data.DataRow[] { };

                // Single quotes are doubled for the DataTable filter, so account 12'3 becomes
                // KontoNr='12''3'. A null number searches for an empty KontoNr.
                if (_type == "Finans") rows = dt_Accounts.Select("KontoNr='" + (_no ?? "").Replace("'", "''") + "'");

                foreach (System.Data.DataRow row in rows)
                {
                    var tax_code = (Object)Landaro.Parameters.finance_settings.default_no_vat;
                    if (_type == "Finans") tax_code = (Object)row["tax_code"];

                    int.TryParse(Convert.ToString(tax_code), out output_tax_code);

                }
            }
            catch { }
            return output_tax_code;
        }

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
