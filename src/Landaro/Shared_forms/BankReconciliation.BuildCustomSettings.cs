/*
 * Code for a bank reconciliation form that turns a bank import file into ledger journal lines.
 * GetFilProfileSettings reads the selected import profile's stored XML definition into
 * _FileSettings. BuildFileData and BuildJournalLineList read that field, so it has to be filled
 * first for them to use the current profile. BuildFileData reads the file into _dtFileData, and
 * DataFromFileToDataRow_list copies file values onto reconciliation lines by property name.
 * BuildJournalLineList turns the unreconciled lines into numbered journal lines with vouchers,
 * shows them in GridJournal and can write an error log. The remaining members handle settings,
 * button state, string similarity and date entry.
 */
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.ImportDef.Forms;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using GemBox.Spreadsheet;
using GlobalCacheAll;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Z.BulkOperations;
using Landaro.Utilities.Log;
using Landaro.DAL.Year_ClassLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Shared_forms
{
    public partial class BankReconciliation : Form
    {
        #region evente

        /// <summary>
        /// Gemmer settings for denne visning
        /// </summary>
        private void BuildCustomSettings(bool BuildFromControls)
        {
            // When allow_BuildCustomSettings is false the method does nothing, and
            // _BankReconciliationSettings keeps whatever it held before.
            if (allow_BuildCustomSettings)
            {
                int ImportProfile_Id;

                // True copies the current control values into the existing settings object field
                // by field. False replaces the whole object with settings rebuilt from the
                // selected profile's stored CustomSettings text.
                if (BuildFromControls)
                {
                    //Build from control
                    int.TryParse(Convert.ToString(CbImpoertProfile.Value), out ImportProfile_Id);
                    // TryParse leaves ImportProfile_Id at 0 when the combo value is empty or not a
                    // whole number.
                    _BankReconciliationSettings.ImportProfil_Id = ImportProfile_Id;
                    _BankReconciliationSettings.ImporFile = Convert.ToString(tbFileName.Value);
                    // FromDate and ToDate are form fields, so the parsed period stays on the form
                    // as well. A value that does not parse becomes DateTime.MinValue.
                    DateTime.TryParse(Convert.ToString(dtpFromDate.Value), out FromDate);
                    DateTime.TryParse(Convert.ToString(dtpToDate.Value), out ToDate);
                    _BankReconciliationSettings.PeriodeFrom = FromDate;
                    _BankReconciliationSettings.PeriodeTo = ToDate;
                    _BankReconciliationSettings.ChangeSign = CbxChangeSign.Checked;
                    _BankReconciliationSettings.BankAccount = Convert.ToString(CbBankAcounts.Value);
                    _BankReconciliationSettings.CheckDate = CbxCheckDate.Checked;
                    _BankReconciliationSettings.CheckText = CbxCheckText.Checked;
                    int DaySpadn;
                    // A blank or non-numeric day span is stored as 0.
                    int.TryParse(Convert.ToString(TbxDaySpan.Value), out DaySpadn);
                    _BankReconciliationSettings.DaySpan = DaySpadn;
                    int JournalId;
                    // As with the profile id, a journal combo value that is not an int gives
                    // JournalId 0.
                    int.TryParse(Convert.ToString(CbJournal.Value), out JournalId);
                    _BankReconciliationSettings.JournalId = JournalId;
                    _BankReconciliationSettings.JournalAccount = Convert.ToString(CbJournalAccount.Value);
                    _BankReconciliationSettings.JournalChangeSign = CbxJournalChangeSign.Checked;                   
                    _BankReconciliationSettings.JournalForcedZeroVat = CbJournalForcedZeroVat.Checked;
                }
                else
                {
                    // build from view
                    int.TryParse(Convert.ToString(CbImpoertProfile.Value), out ImportProfile_Id);
                    // Reads the profile combo's ActiveRow directly, so a row must be selected
                    // before this branch runs.
                    string CustomSettings = Convert.ToString(CbImpoertProfile.ActiveRow.Cells["CustomSettings"].Value);
                    // The object returned by get_BankReconciliationSettings for this id and text
                    // replaces the current settings, so values from the controls are not merged
                    // in.
                    _BankReconciliationSettings = Landaro.ImportDef.Forms.ImportCustomSettings.get_BankReconciliationSettings(ImportProfile_Id, CustomSettings);
                }
            }
        }

        /// <summary>
        /// Bygger Datatable med pointer til fil og definitioner til fil
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                // A blank path or a missing file leaves _dtFileData as it was; read errors are
                // shown to the user.
                if ((tbFileName.Text != "") && File.Exists(tbFileName.Text))
                {//læser data i import file

                    // The read options come from the profile in _FileSettings, with two fixed
                    // choices. CountLinesToDef is 0 and ParseNumbers is false, so amounts are not
                    // converted here. DataFromFileToDataRow_list converts decimals later with the
                    // profile's decimal separator.
                    Landaro.GemDocuments.SettingCSV GlobalCachSCV = new Landaro.GemDocuments.SettingCSV();
                    GlobalCachSCV.TypeSCV = (CsvType)_FileSettings.TypeSCV;
                    GlobalCachSCV.CodePage = _FileSettings.CodePage;
                    GlobalCachSCV.CountLinesToDef = 0;
                    GlobalCachSCV.ReadToTable = _FileSettings.ReadToTable;
                    GlobalCachSCV.ParseNumbers = false;
                    GlobalCachSCV.FileToRead = tbFileName.Text;
                    GlobalCachSCV.DecimalSeperator = _FileSettings.DecimalSeperator;
                    // The options object has ColumnHeaders set to false, while the profile's own
                    // header flag is passed as a separate argument in the next call.
                    GlobalCachSCV.ColumnHeaders = false;
                    _dtFileData = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(GlobalCachSCV.FileToRead, GlobalCachSCV, _FileSettings.ColumnHeaders);               

                }
            }
            catch (Exception e)
            {
                // On a read error the table is replaced with an empty one, so later steps see no
                // rows rather than data from an earlier file.
                _dtFileData = new DataTable();
                LandaroMessageBox.Show("Import filen kunne ikke læses: " + e.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Bygger en elementer list med LedgerJournal_Line
        /// </summary>
        /// <param name="ShowLogFile"></param>
        private void BuildJournalLineList(bool ShowLogFile)
        {
            // The wait form is shown before any work. The finally block closes and disposes it
            // even when building throws.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();           
         
            try
            {
            using (var db_con = new db_conn())
            {
                // The list is reset on each call and stays empty when the profile has no import
                // definition.
                ColumnSettings_list = new List<ColumnSettings>();

                if (_FileSettings.ImportDefFile != null)
                {
                    byte[] fileActions = _FileSettings.ImportDefFile;
                    // The profile's definition bytes are loaded as a DataTable from XML. Each row
                    // becomes one column mapping.
                    SettingStream = new MemoryStream(fileActions);
                    DataTable dt = new DataTable();
                    dt.Clear();

                    dt.ReadXml(SettingStream);

                    //build an ColumnSettings list from imported items
                    ColumnSettings_list = gen_ColumnSettings_list(dt);
                    //fejles saettings
                    if (dt.Rows.Count == 0)
                    {
                        // An empty definition only shows a message. Building continues with an
                        // empty mapping list.
                        LandaroMessageBox.Show("Opsætnings fejler/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                  }

                Insert_Items = new List<LedgerJournal_Line>();

                // Only lines not yet reconciled become journal lines. When all are reconciled the
                // block below is skipped and the grid is not rebound.
                List<BankReconciliation_Line> Lines2AddinSystem = FileItemList.Where(w=>w.Reconciled == false).ToList();

                if (Lines2AddinSystem.Count > 0 && (ColumnSettings_list != null))
                {
                    int insertCount = 0;
                    int RowCounter = 0;
                    int OkCounter = 0;
                    int Last_line_No = 0;
                    int batch_size = 1000;
                    int total_count = Lines2AddinSystem.Count;
                    // Example: 2,500 lines with a batch size of 1,000 gives Math.Floor(2.5) = 2.
                    int number_of_batches = (int)Math.Floor(total_count / (double)batch_size);
                    int total_rows = -1;
                    import_has_error = false;
                    List<string> _import_error = new List<string>();

                    Last_line_No = Landaro.DAL.db_ledger_journal_func.get_ledger_journal_Last_line_number(Convert.ToInt32(CbJournal.Value) ,db_con.da);
                    if (Last_line_No != 0) { Last_line_No++; }
                    int last_voucherno;
                    // The next voucher number is one above the journal row's annex_no_current
                    // value. Example: 41 gives 42. A blank value gives 1.
                    int.TryParse(Convert.ToString(CbJournal.ActiveRow.Cells["annex_no_current"].Value), out last_voucherno); 
                    last_voucherno = last_voucherno = last_voucherno + 1;
                    decimal BalanceMotherAccount = 0;
                    // The multiplier is -1 when the journal change-sign box is checked. It is
                    // applied to each line's amount.
                    int ChangeSign = 1;
                    if (CbxJournalChangeSign.CheckState == CheckState.Checked)
                    { ChangeSign = -1; }

                    foreach (var itemLine in Lines2AddinSystem)
                    {
                        try
                        {                        
                            if (insertCount < total_count)
                            {
                                // total_rows is set once, on the first line, to the smaller of the
                                // batch size and the number of lines left. Example: 2,500 lines
                                // gives 1,000, and 600 lines gives 600.
                                if (total_rows == -1)
                                {
                                    if ((total_count - insertCount) > batch_size)
                                    { total_rows = batch_size; }
                                    else
                                    { total_rows = (total_count - insertCount); }
                                }

                                insertCount += 1;
                                RowCounter = RowCounter + 1;
                                // The progress display is updated for every line, showing this
                                // line's position out of the total.
                                wait_form.set_counter(insertCount, total_count, ref _runWaitForm, "Opretter linje: ", "");
                                
                                try
                                {
                                    int account_no;
                                    int CounterAccount_no;
                                    // Each line is replaced at once by the line from
                                    // set_insert_default, so accounts and the starting voucher
                                    // number come from there. Only text, amount and date are
                                    // copied from the bank line.
                                    LedgerJournal_Line insertLine = new LedgerJournal_Line();
                                   
                                     //******insertDefault******   
                                    insertLine = set_insert_default();
                                    //******create items******
                                    int.TryParse( Convert.ToString(insertLine.DKontoNr), out account_no);
                                    AccountList.Where(W => W.account_no == account_no).Count();
                                    int.TryParse(Convert.ToString(insertLine.Mkonto), out CounterAccount_no);
                                    AccountList.Where(W => W.account_no == CounterAccount_no).Count();

                                    insertLine.Tekst = itemLine.Tekst;
                                    insertLine.Belob = itemLine.Belob;
                                    insertLine.Dato = itemLine.Dato;

                                    //convert tax code from account setup
                                    string MomsKode = AccountList.Where(p => p.KontoNr == insertLine.DKontoNr).Select(p => p.Momskode).FirstOrDefault();                                
                                    // The VAT code comes from the first account whose KontoNr
                                    // matches the debit account. "Ingen" becomes an empty string,
                                    // and any other non-empty code is cut to its first letter in
                                    // upper case. Example: "salg" becomes "S". An account with no
                                    // match leaves null.
                                    if (!string.IsNullOrEmpty(MomsKode) && MomsKode != "Ingen")
                                    { MomsKode = MomsKode.Substring(0, 1).ToUpper(); }
                                    if (MomsKode == "Ingen")
                                    { MomsKode = ""; }

                                    insertLine.MomsKode = MomsKode;

                                    //Force no vat
                                    if (CbJournalForcedZeroVat.CheckState == CheckState.Checked)
                                    {
                                        // With forced zero VAT every line gets the finance
                                        // settings' default no-VAT code. Otherwise the code is
                                        // looked up for the debit account with the "Finans" type.
                                        insertLine.tax_code = finance_settings.default_no_vat;
                                    }
                                    else
                                    {
                                        insertLine.tax_code = get_line_TAX_code("Finans", insertLine.DKontoNr);
                                    }

                                    // The sign multiplier is applied only to non-zero amounts.
                                    // Example: 150.00 with change sign checked is stored as
                                    // -150.00.
                                    if (insertLine.Belob != 0 )
                                    {
                                        var TaxCode = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_sales_vat).FirstOrDefault();
                                        decimal micvat_pct = 0.25M;
                                        if (TaxCode != null)
                                        {
                                            decimal.TryParse(Convert.ToString(TaxCode.vat_rate), out micvat_pct);
                                        }
                                        //Ingen Momsberegning - Indlæs priser alt ut  inkl. moms
                                        insertLine.Belob = insertLine.Belob * ChangeSign;
                                    }                   
                                    //handle currency settings
                                    var currency = AccountList.Where(p => p.KontoNr == insertLine.DKontoNr).Select(p => p.Valuta).FirstOrDefault();
                                    // The debit account's currency replaces the default currency
                                    // only when the account has one set.
                                    if (!string.IsNullOrEmpty(currency))
                                    {
                                        insertLine.Valuta = currency;                                        
                                    }                                   

                                    // The exchange rate is looked up by the line's currency. When
                                    // no currency entry matches, Kurs keeps the default value.
                                    var valuta_kurs = InMemoryLists.Currencies().Where(w => w.Valuta == insertLine.Valuta).Select(s => s.Kurs).FirstOrDefault();
                                    if (valuta_kurs != null)
                                    {
                                        insertLine.Kurs = valuta_kurs.Value;
                                    }

                                    // Kurs 100 is treated as the base currency, so the
                                    // base-currency amount equals the amount. Any other rate sets
                                    // VAT to 0, and both BelobRV and NettoRV become Belob times
                                    // Kurs/100. Example: Belob 50 at Kurs 200 gives 100.
                                    if (insertLine.Kurs == 100)
                                    {
                                        insertLine.BelobRV = insertLine.Belob; insertLine.NettoRV = insertLine.Netto;
                                    }
                                    else
                                    {

                                        insertLine.Moms = 0;
                                        insertLine.BelobRV = insertLine.Belob * (insertLine.Kurs / 100);
                                        insertLine.NettoRV = insertLine.BelobRV;

                                    }

                                    // The due date is computed from the nearly finished line, so
                                    // the account, date and amount are already set when
                                    // update_due_date runs.
                                    insertLine.due_date  = update_due_date(insertLine);                                    
                                    // Post-increment: this line takes the current number and the
                                    // counter moves on for the next line.
                                    insertLine.line_no = Last_line_No++;

                                    //Forced date - for some reason may be empty
                                    if (insertLine.Dato == DateTime.MinValue) {
                                        // A date that is still DateTime.MinValue is replaced with
                                        // today's date. This also covers a file date that did not
                                        // parse.
                                        insertLine.Dato = DateTime.Now.Date;
                                    }

                                    // Lines without a counter account add up in
                                    // BalanceMotherAccount. A line with a counter account resets
                                    // the sum to 0.
                                    if (string.IsNullOrEmpty(insertLine.Mkonto))
                                    {
                                        BalanceMotherAccount = BalanceMotherAccount + insertLine.Belob;
                                    }
                                    else { BalanceMotherAccount = 0; }

                                    // Only a negative voucher number from the defaults is
                                    // replaced. While the running sum is non-zero, lines share the
                                    // current voucher number without moving it on. The line that
                                    // brings the sum to 0 takes the number and advances it.
                                    // Example: starting at 42, +100 then -100 both get 42, and the
                                    // next voucher is 43.
                                    if (insertLine.BilagsNr < 0)
                                    {
                                        //ChangeVoucherNo
                                        if (BalanceMotherAccount == 0)
                                        {
                                            insertLine.BilagsNr = last_voucherno++;                                            
                                        }
                                        else
                                        {
                                            insertLine.BilagsNr = last_voucherno;                                           
                                        }
                                    }

                                    // Each built line gets its own new GUID string as its unique
                                    // line key.
                                    Guid myGuid = Guid.NewGuid();
                                    insertLine.unique_guid_line = myGuid.ToString();                                    

                                    insertLine.Selected = true;                                   
                                    Insert_Items.Add(insertLine);
                                    OkCounter = OkCounter + 1;

                                }
                                catch (Exception e)
                                {
                                    // A failing line is recorded with its bank text and the
                                    // exception message. The loop goes on with the next line, and
                                    // the failed line is not added.
                                    import_has_error = true;
                                    _import_error.Add(itemLine.Tekst + " " + e.Message);
                                }
                            }
                            else { break; }
                        }
                        catch (Exception e)
                        {
                            // Errors outside the inner block are recorded the same way, so one bad
                            // line never stops the run.
                            import_has_error = true;
                            _import_error.Add(itemLine.Tekst + " " + e.Message);
                        }
                    }

                    // Clearing DataSource first makes the grid bind again to the newly built list.
                    GridJournal.DataSource = null;
                    GridJournal.DataSource = Insert_Items;
                    // The log is written when file rows failed validation or journal lines could
                    // not be built.
                    if (ShowLogFile && (_dtNotValFileLines.Rows.Count > 0 || _import_error.Count > 0))
                    {
                        // The log lists each file row that failed validation as its column values
                        // joined by spaces, one row per line, followed by one line per build
                        // error.
                        string _text_errors = "";
                        foreach (DataRow row in _dtNotValFileLines.Rows)
                        {
                            foreach (DataColumn col in _dtNotValFileLines.Columns)
                            {
                                _text_errors = _text_errors + row[col.ColumnName].ToString()+" ";
                            }
                            _text_errors = _text_errors + Environment.NewLine;
                        }

                        if (_import_error.Count != 0)
                        {
                            foreach (string _text_error in _import_error)
                            {
                                _text_errors = _text_errors + _text_error + Environment.NewLine;
                            }

                        }

                        string wf_name = "Bankafstemning";
                        // The log name is the current time's default string with "/" and spaces
                        // turned into "_" and ":" removed. Its form therefore follows the current
                        // culture.
                        string log_wf_name = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                        // The log file is written, and the returned object is disposed at once.
                        using (var log_file = Landaro.Utilities.Log_files.create_log_file(wf_name, log_wf_name, _text_errors)) { };

                        // Choosing Yes opens the log in Notepad. The path uses the app path, the
                        // log folder, the workflow name and the same timestamp name given to
                        // create_log_file.
                        if (LandaroMessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string filename = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"log\" + wf_name + @"\" + log_wf_name + ".txt";
                            Process.Start("notepad.exe", filename);

                        }

                        // The validation failures are cleared once logged, so a later run does not
                        // report them again. Without a log they are kept.
                        _dtNotValFileLines.Clear();
                    }


                }
            }
            }
            finally
            {
                // Runs whether or not building succeeded, so the wait form never stays open after
                // an error.
                _runWaitForm.CloseWaitForm(0);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Levenshtein distance: the least number of single-character insertions, deletions and
        /// substitutions that turn X into Y. T[i][j] holds the distance between the first i
        /// characters of X and the first j characters of Y. The first column and row are i
        /// deletions and j insertions. Example: "kitten" to "sitting" gives 3.
        /// </summary>
        public static int GetEditDistance(string X, string Y)
        {
            int m = X.Length;
            int n = Y.Length;

            int[][] T = new int[m + 1][];
            for (int i = 0; i < m + 1; i++)
            {
                T[i] = new int[n + 1];
            }
            for (int i = 1; i <= m; i++)
            {
                T[i][0] = i;
            }
            for (int j = 1; j <= n; j++)
            {
                T[0][j] = j;
            }

            int cost;
            for (int i = 1; i <= m; i++)
            {
                for (int j = 1; j <= n; j++)
                {
                    // A matching character costs 0. Each cell takes the cheapest of deleting from
                    // X, inserting from Y, or substituting.
                    cost = X[i - 1] == Y[j - 1] ? 0 : 1;
                    T[i][j] = Math.Min(Math.Min(T[i - 1][j] + 1, T[i][j - 1] + 1),
                            T[i - 1][j - 1] + cost);
                }
            }

            // The bottom-right cell covers both whole strings.
            return T[m][n];
        }

        // function to calculate Similarity score of two strings
        public static double FindStringSimilarity(string x, string y)
        {
            // Nulls are rejected here because GetEditDistance reads Length on both strings.
            if (x == null || y == null)
            { throw new ArgumentException("Strings must not be null"); }

            // The score runs from 0 to 1 and is 1 minus the distance divided by the longer length.
            // Example: "bank" and "banc" have distance 1 and length 4, which gives 0.75. Two empty
            // strings give 1.0.
            double maxLength = Math.Max(x.Length, y.Length);
            if (maxLength > 0)
            {
                return (maxLength - GetEditDistance(x, y)) / maxLength;
            }
            return 1.0;
        }

        #endregion evente

        #region Funktioner

        /// <summary>
        /// hente settings for denne profil til systemet
        /// </summary>
        /// <returns></returns>
        private Landaro.GemDocuments.FilProfileSettings GetFilProfileSettings()
        {
            // A new settings object is created on each call, stored in _FileSettings and returned.
            // When the profile has no ImportSettingFile, it comes back with default values.
            _FileSettings = new Landaro.GemDocuments.FilProfileSettings();
            byte[] ProfileFileSetting = null;

            // The cell is checked for DBNull before the byte[] cast.
            if (CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value != System.DBNull.Value)
            { ProfileFileSetting = (byte[])(CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value); }

            DataTable dt = new DataTable();
            if (ProfileFileSetting != null)
            {
                try
                {

                    byte[] fileSetting = ProfileFileSetting;
                    SettingStream = new MemoryStream(fileSetting);
                    // Only the first row of the stored definition is read into the settings.
                    dt.ReadXml(SettingStream);

                    // An empty definition shows a message and returns the object without any file
                    // settings.
                    if (dt.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Der mangler en fil definition for denne import profil!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        _FileSettings.SelectedFileToImport = Convert.ToString(tbFileName.Value);
                        int TypeOfFile = 0;
                        int.TryParse(Convert.ToString((ImportFileTypes)CbImpoertProfile.ActiveRow.Cells["ImportFileType"].Value), out TypeOfFile);
                        // The column mapping definition is copied when present.
                        // BuildJournalLineList uses it to build ColumnSettings_list.
                        if (CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value != null && CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value != System.DBNull.Value)
                        { _FileSettings.ImportDefFile = (byte[])(CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value); }

                        int TypeSVCtemp;
                        int.TryParse(Convert.ToString(dt.Rows[0]["TypeSCV"]), out TypeSVCtemp);

                        _FileSettings.TypeSCV = TypeSVCtemp;
                        // TypeSCV sets the column separator: 0 is a comma, 1 a semicolon and 2 a
                        // tab. Any other value leaves the separator unset. BuildFileData casts the
                        // same number to CsvType.
                        if (TypeSVCtemp == 0)
                        { _FileSettings.ColumnSeperator = ","; }
                        else if (TypeSVCtemp == 1)
                        { _FileSettings.ColumnSeperator = ";"; }
                        else if (TypeSVCtemp == 2)
                        { _FileSettings.ColumnSeperator = "\t"; }
                        // Any exception from here on ends the filling at that point. One example
                        // is a column missing from the definition, which throws on Rows[0]. Fields
                        // not yet set keep their defaults, and the partly filled object is still
                        // returned.
                        _FileSettings.DecimalSeperator = Convert.ToString(dt.Rows[0]["DecimalSeperator"]);
                        int CodePage;
                        int.TryParse(Convert.ToString(dt.Rows[0]["CodePage"]), out CodePage);
                        _FileSettings.CodePage = CodePage;
                        bool ParseNumbers;
                        bool.TryParse(Convert.ToString(dt.Rows[0]["ParseNumbers"]), out ParseNumbers);
                        _FileSettings.ParseNumbers = ParseNumbers;
                        _FileSettings.ReadToTable = Convert.ToString(dt.Rows[0]["ReadToTable"]);
                        int CountLinesToDef;
                        int.TryParse(Convert.ToString(dt.Rows[0]["CountLinesToDef"]), out CountLinesToDef);
                        _FileSettings.CountLinesToDef = CountLinesToDef;

                        _FileSettings.FileNameToRead = Convert.ToString(dt.Rows[0]["FileNameToRead"]);
                        // The byte-array columns are copied only when they are not DBNull, so a
                        // null value leaves the property unset.
                        if (dt.Rows[0]["FileToRead"] != System.DBNull.Value)
                        { _FileSettings.FileToRead = (byte[])(dt.Rows[0]["FileToRead"]); }
                        if (dt.Rows[0]["ActionSettings"] != System.DBNull.Value)
                        { _FileSettings.ActionSettings = (byte[])(dt.Rows[0]["ActionSettings"]); }
                        bool ColumnHeaders;
                        bool.TryParse(Convert.ToString(dt.Rows[0]["ColumnHeaders"]), out ColumnHeaders);
                        _FileSettings.ColumnHeaders = ColumnHeaders;

                        int NumberOfColumns;
                        int.TryParse(Convert.ToString(dt.Rows[0]["NumberOfColumns"]), out NumberOfColumns);
                        _FileSettings.NumberOfColumns = NumberOfColumns;
                        int NumberOfRows;
                        int.TryParse(Convert.ToString(dt.Rows[0]["NumberOfRows"]), out NumberOfRows);
                        _FileSettings.NumberOfRows = NumberOfRows;
                        _FileSettings.Resolution = Convert.ToString(dt.Rows[0]["Resolution"]);
                        int StartRow;
                        int.TryParse(Convert.ToString(dt.Rows[0]["StartRow"]), out StartRow);
                        _FileSettings.StartRow = StartRow;
                        int StartColumn;
                        int.TryParse(Convert.ToString(dt.Rows[0]["StartColumn"]), out StartColumn);
                        _FileSettings.StartColumn = StartColumn;
                    }
                }
                catch (Exception e)
                {
                }
            }

            return _FileSettings;
        }

        /// <summary>
        /// Validere at alle nødvendige felter er udfyldt
        /// </summary>
        private void ValidateAddedSettings()
        {
            // The settings are refreshed from the controls before the button state is decided.
            BuildCustomSettings(true);
          

            bool status_ok = true;

            // The profile and file name values must both be non-null. Only the Value properties
            // are checked, not their content.
            if (CbImpoertProfile.Value == null)
            { status_ok = false; }

            if (tbFileName.Value == null && status_ok)
            { status_ok = false; }


            // The load, auto-reconcile, save and open-in-period buttons are enabled or disabled
            // together.
            if (status_ok)
            {
                BtnLoadData.Enabled = true;
                BtnAutoReconcile.Enabled = true;          
                BtnSaveSettings.Enabled = true;
                BtnOpenInPeriod.Enabled = true;
            }
            else
            {
                BtnLoadData.Enabled = false;
                BtnAutoReconcile.Enabled = false;
                BtnSaveSettings.Enabled = false;
                BtnOpenInPeriod.Enabled = false;

            }
           
        }
        /// <summary>
        /// Overfører værdier fra en række i import filen til en afstemningslinje
        /// </summary>
        /// <param name="_drFromFile"></param>
        /// <param name="Line"></param>
        /// <param name="SettingCollumn"></param>
        /// <param name="ClassFileSetting"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        private bool DataFromFileToDataRow_list(DataRow _drFromFile, BankReconciliation_Line Line, List<ColumnSettings> SettingCollumn, Landaro.GemDocuments.FilProfileSettings ClassFileSetting, System.Data.SqlClient.SqlDataAdapter da)
        {
            // The method returns true unless an exception occurs during the copy. A value that
            // fails to parse does not make the result false.
            bool OK = true;
            if (OK)
            {
                string OkUpto = "";
                string tekstToAdd = "";
                string RowValueName = "";
                try
                {
                    // Each mapping with a target name and DataToColoumn set copies the file column
                    // FromFeltNavn into the Line property named ToFeltNavn. Mappings without both
                    // are skipped.
                    foreach (var item in SettingCollumn)
                    {
                        OkUpto = "1";
                        tekstToAdd = item.FromFeltNavn;
                        RowValueName = item.ToFeltNavn;
                        OkUpto = "2";
                        if (item.ToFeltNavn != "" && item.DataToColoumn)
                        {
                            //Antager alle collonner hedder det samme i databasen som i indlæses fil
                            Type test = typeof(product_class_library.full_product_catalog_import);
                            product_class_library.full_product_catalog_import test2 = new product_class_library.full_product_catalog_import();

                            foreach (DataColumn column in _drFromFile.Table.Columns)
                            {
                                foreach (PropertyInfo prop in test.GetProperties())
                                {
                                    if (prop.Name == column.ColumnName)
                                    {
                                        prop.SetValue(test2, _drFromFile[column.ColumnName], null);
                                    }
                                }
                            }

                            OkUpto = "3";

                            OkUpto = "4";
                            OkUpto = "5";

                            //find Property type
                            var RowValue = Line.GetType().GetProperties().Where(a => a.Name == item.ToFeltNavn)
                                                .Select(p => p.GetValue(Line, null)).FirstOrDefault();

                            // The target type is taken from the property's current value. A null
                            // value is handled as string. Example: a decimal amount that holds 0
                            // takes the decimal branch.
                            Type _productPropertyType;
                            if (RowValue == null)
                            { _productPropertyType = typeof(string); }
                            else
                            { _productPropertyType = RowValue.GetType(); }
                            OkUpto = "6";

                            string Prepvalue;
                            // A FromFeltNavn that is not a column of the file row throws here,
                            // which makes the method return false.
                            Prepvalue = Convert.ToString(_drFromFile[item.FromFeltNavn]);

                            if (_productPropertyType == typeof(decimal))
                            {

                                // The amount is parsed with the profile's decimal separator; the
                                // other of "." and "," is taken as the thousands separator.
                                NumberFormatInfo nfi = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
                                // Example: with "," as the separator, "1.234,50" parses as
                                // 1234.50. Any other separator setting keeps the current culture's
                                // number format.
                                if (ClassFileSetting.DecimalSeperator == "." || ClassFileSetting.DecimalSeperator == ",")
                                {
                                    nfi.NumberDecimalSeparator = ClassFileSetting.DecimalSeperator;
                                    nfi.NumberGroupSeparator = ClassFileSetting.DecimalSeperator == "." ? "," : ".";
                                }

                                decimal myRowDecimalValue;

                                // Text that does not parse leaves the property at its current
                                // value.
                                if (decimal.TryParse(Prepvalue, NumberStyles.Number, nfi, out myRowDecimalValue))
                                {
                                    var property = Line.GetType().GetProperty(item.ToFeltNavn);
                                    property.SetValue(Line, Convert.ChangeType(myRowDecimalValue, property.PropertyType), null);

                                }

                            }
                            else if (_productPropertyType == typeof(int))
                            {
                                int myRowIntValue;

                                // Whole numbers are parsed with the current culture. A failure
                                // leaves the property unchanged.
                                if (int.TryParse(Prepvalue, out myRowIntValue))
                                {
                                    var property = Line.GetType().GetProperty(item.ToFeltNavn);
                                    property.SetValue(Line, Convert.ChangeType(myRowIntValue, property.PropertyType), null);
                                }

                            }
                            else if (_productPropertyType == typeof(string))
                            {
                                var property = Line.GetType().GetProperty(item.ToFeltNavn);
                                property.SetValue(Line, Convert.ChangeType(Prepvalue, property.PropertyType), null);
                            }
                            else if (_productPropertyType == typeof(bool))
                            {
                                bool myRowBoolValue;

                                // Unlike numbers, bool and date values are set even when parsing
                                // fails, to false or DateTime.MinValue. BuildJournalLineList later
                                // replaces a MinValue date with today.
                                bool.TryParse(Prepvalue, out myRowBoolValue);

                                var property = Line.GetType().GetProperty(item.ToFeltNavn);
                                property.SetValue(Line, Convert.ChangeType(myRowBoolValue, property.PropertyType), null);
                            }
                            else if (_productPropertyType == typeof(DateTime))
                            {
                                DateTime myRowDateValue;

                                DateTime.TryParse(Prepvalue, out myRowDateValue);

                                var property = Line.GetType().GetProperty(item.ToFeltNavn);
                                property.SetValue(Line, Convert.ChangeType(myRowDateValue, property.PropertyType), null);
                            }

                        }
                    }

                }
                catch (Exception EX)
                {
                    // OkUpto records which step and which field names were reached, but only the
                    // false result is passed back.
                    OkUpto = OkUpto + " " + tekstToAdd + " " + RowValueName;
                    OK = false;
                }
            }
            return OK;
        }


        private List<ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<ColumnSettings> ColumnSettingsList = new List<ColumnSettings>();
            try
            {
                // One ColumnSettings is created per definition row, and a null boolean becomes
                // false. A missing column throws, which is logged and leaves an empty list to
                // return.
                ColumnSettingsList = (from row in dt.AsEnumerable()
                                      select new ColumnSettings()
                                      {
                                          FromFeltNavn = row.Field<string>("FromFeltNavn"),
                                          FromFeltType = row.Field<string>("FromFeltType"),
                                          DataFromFile = row.Field<string>("DataFromFile"),
                                          DataToColoumn = row.Field<bool?>("DataToColoumn") ?? false,
                                          ToFeltNavn = row.Field<string>("ToFeltNavn"),
                                          ToFeltType = row.Field<string>("ToFeltType"),
                                          ActionColoumn = row.Field<bool?>("ActionColoumn") ?? false,
                                      }).ToList();

            }
            catch (Exception Err)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs gen_product_list (#FULL)", Err, "");
            }

            return ColumnSettingsList;
        }
        /// <summary>
        /// Selects the editor's whole text on entry, so typing replaces it. The sender is cast to
        /// UltraDateTimeEditor.
        /// </summary>
        private void DateTime_on_Enter(object sender, EventArgs e)
        {
            (sender as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor).SelectAll();
        }

        /// <summary>
        /// When the text does not parse as a date, blank mask parts are filled from today. The year
        /// goes after "-", then the month, then the day. Example: "__-__-____" becomes today's day,
        /// month and year. "00-00-0000" becomes today's date string.
        /// </summary>
        private void Fill_rest_date(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor DtPicker = sender as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor;
            string inputDate = DtPicker.Text;
            DateTime val;
            if (!DateTime.TryParse(inputDate, out val))
            {
                inputDate = inputDate.Replace("-____", "-" + DateTime.Now.Year.ToString());
                inputDate = inputDate.Replace("-__-", "-" + DateTime.Now.Month.ToString() + "-");
                inputDate = inputDate.Replace("__-", DateTime.Now.Day.ToString() + "-");
                inputDate = inputDate.Replace("00-00-0000", DateTime.Now.Date.ToString());
                DateTime.TryParse(inputDate, out val);
            }
            // Text that still does not parse sets the editor to DateTime.MinValue.
            DtPicker.Value = val;
        }
        #endregion Funktioner
    }
}
