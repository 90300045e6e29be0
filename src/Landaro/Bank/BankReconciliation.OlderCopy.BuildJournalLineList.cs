/*
 * Turns an import profile and a bank file into reconciliation settings, file data and a list of
 * proposed journal lines shown in GridJournal. BuildCustomSettings either copies the form's
 * controls into _BankReconciliationSettings or reloads that object from the profile's stored
 * custom settings. GetFilProfileSettings unpacks the profile's XML file definition into
 * _FileSettings, which BuildFileData uses to read the CSV into _dtFileData and
 * BuildJournalLineList uses for its column mappings, so it has to run before either of them.
 * BuildJournalLineList turns each unreconciled line of FileItemList into a journal line with
 * accounts, VAT code, currency amounts, voucher number and line number. DataFromFileToDataRow_list
 * copies mapped file columns onto a line by reflection, and GetEditDistance with
 * FindStringSimilarity score how alike two strings are.
 */
using Infragistics.Win;
using System;
using System.IO;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;

using Landaro.Functions;
using Landaro.ImportDef.Forms;
using static Landaro.Parameters.finance_settings;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Bank
{
    using DAL;
    using Parameters;

    public partial class BankReconciliation : Form
    {
        /// <summary>
        /// Does nothing unless allow_BuildCustomSettings is set. With true it reads every setting
        /// from the form's controls. With false it replaces the whole settings object with the one
        /// ImportCustomSettings builds from the profile id and the active profile row's
        /// CustomSettings cell.
        /// </summary>
        private void BuildCustomSettings(bool BuildFromControls)
        {
            if (allow_BuildCustomSettings)
            {
                if (BuildFromControls)
                {
                    int ImportProfil_Id = 0;
                    // A blank or non-numeric profile value leaves the id at 0, and 0 is what gets
                    // stored.
                    int.TryParse(Convert.ToString(CbImpoertProfile.Value), out ImportProfil_Id);
                    _BankReconciliationSettings.ImportProfil_Id = ImportProfil_Id;
                    _BankReconciliationSettings.ImporFile = Convert.ToString(tbFileName.Value);
                    // These write the FromDate and ToDate fields as well as the settings. A failed
                    // TryParse sets them to DateTime.MinValue, so a blank picker clears any
                    // earlier date.
                    DateTime.TryParse(Convert.ToString(dtpFromDate.Value), out FromDate);
                    DateTime.TryParse(Convert.ToString(dtpToDate.Value), out ToDate);
                    _BankReconciliationSettings.PeriodeFrom = FromDate;
                    _BankReconciliationSettings.PeriodeTo = ToDate;
                    _BankReconciliationSettings.ChangeSign = CbxChangeSign.Checked;
                    _BankReconciliationSettings.BankAccount = Convert.ToString(CbBankAcounts.Value);
                    _BankReconciliationSettings.CheckDate = CbxCheckDate.Checked;
                    _BankReconciliationSettings.CheckText = CbxCheckText.Checked;
                    int DaySpan = 0;
                    // A blank or non-numeric day span is stored as 0.
                    int.TryParse(Convert.ToString(TbxDaySpan.Value), out DaySpan);
                    _BankReconciliationSettings.DaySpan = DaySpan;
                    int JournalId = 0;
                    int.TryParse(Convert.ToString(CbJournal.Value), out JournalId);
                    _BankReconciliationSettings.JournalId = JournalId;
                    _BankReconciliationSettings.JournalAccount = Convert.ToString(CbJournalAccount.Value);
                    _BankReconciliationSettings.JournalChangeSign = CbxJournalChangeSign.Checked;
                    _BankReconciliationSettings.JournalForcedZeroVat = CbJournalForcedZeroVat.Checked;
                }
                else
                {
                    int ImportProfil_Id = 0;
                    int.TryParse(Convert.ToString(CbImpoertProfile.Value), out ImportProfil_Id);
                    // This branch needs an active row in the profile combo. The row's
                    // CustomSettings text is handed on as it is.
                    string CustomSetting = Convert.ToString(CbImpoertProfile.ActiveRow.Cells["CustomSettings"].Value);
                    _BankReconciliationSettings = ImportCustomSettings.get_BankReconciliationSettings(ImportProfil_Id, CustomSetting);
                }
            }
        }
        /// <summary>
        /// Reads the file only when a name is entered and the file exists. Otherwise _dtFileData
        /// keeps its earlier contents. Read errors are shown in a dialog and are not rethrown.
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
                {
                    SettingCSV SettingCSV = new SettingCSV();
                    SettingCSV.TypeSCV = (GemBox.Spreadsheet.CsvType)_FileSettings.TypeSCV;
                    SettingCSV.CodePage = _FileSettings.CodePage;
                    SettingCSV.CountLinesToDef = 0;
                    SettingCSV.ReadToTable = _FileSettings.ReadToTable;
                    // Number parsing is switched off here whatever the profile's ParseNumbers
                    // says. Amounts stay text until DataFromFileToDataRow_list parses them with
                    // the profile's decimal separator.
                    SettingCSV.ParseNumbers = false;
                    SettingCSV.FileToRead = tbFileName.Text;

                    SettingCSV.DecimalSeperator = _FileSettings.DecimalSeperator;
                    // The settings object always says no headers. The profile's ColumnHeaders flag
                    // is passed to the reader as its own argument instead.
                    SettingCSV.ColumnHeaders = false;
                    _dtFileData = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(SettingCSV.FileToRead, SettingCSV, _FileSettings.ColumnHeaders);
                }
            }
            catch (Exception Err)
            {
                Log_files.DebugErrorDialoge("", Err);
            }
        }
        /// <summary>
        /// Builds Insert_Items from the unreconciled file lines and binds it to GridJournal. A wait
        /// form shows progress and is closed in the finally block even when a step throws. When
        /// ShowLogFile is true and _dtNotValFileLines has rows, the rejected lines are written to a
        /// log file that the user can open in Notepad.
        /// </summary>
        private void BuildJournalLineList(bool ShowLogFile)
        {
            // The wait form is created before the try so that the finally block always has a form
            // to close.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            try
            {
            // The connection is used only for the last-line-number lookup and is disposed when the
            // method ends.
            using (db_conn _db_conn_ = new db_conn())
            {
                ColumnSettings_list = new List<ColumnSettings>();
                // Without an ImportDefFile the mapping list stays empty and the lines are still
                // built.
                if (_FileSettings.ImportDefFile != null)
                {
                    byte[] _ImportDefFile = _FileSettings.ImportDefFile;
                    SettingStream = new MemoryStream(_ImportDefFile);
                    DataTable dt = new DataTable();
                    dt.Clear();
                    // The mapping table is stored as XML bytes. An empty table only shows an error
                    // message, and processing goes on.
                    dt.ReadXml(SettingStream);
                    ColumnSettings_list = gen_ColumnSettings_list(dt);
                    if (dt.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Opsætnings fejler/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                Insert_Items = new List<DAL.LedgerJournal_ClassLibrary.LedgerJournal_Line>();
                // Only lines not yet reconciled become journal lines.
                List<BankReconciliation_Line> ValidatedFileLines = FileItemList.Where(w => w.Reconciled == false).ToList();
                if (ValidatedFileLines.Count > 0 && ColumnSettings_list != null)
                {
                    int ItemCounterTotal = 0;
                    int ItemsToInsertTotal = ValidatedFileLines.Count;
                    import_has_error = false;
                    List<string> err_list = new List<string>();
                    int Line_no = 0;
                    // CbJournal.Value must hold a number, or int.Parse throws and the method ends
                    // through the finally block. An empty journal returns 0 and numbering starts
                    // at 0. Otherwise it starts one past the last line, so a last line of 7 gives
                    // 8 for the first new line.
                    Line_no = DAL.db_ledger_journal_func.get_ledger_journal_Last_line_number(int.Parse(CbJournal.Value.ToString()), _db_conn_.da);
                    if (Line_no != 0) Line_no++;

                    // The journal's current voucher number plus one is the first number handed
                    // out. A current value of 41 gives 42, and a missing or non-numeric value
                    // gives 1.
                    Object Annex_no = CbJournal.ActiveRow.Cells["annex_no_current"].Value;
                    int current_no;
                    int.TryParse(System.Convert.ToString(Annex_no), out current_no);
                    current_no = current_no = current_no + 1;
                    decimal max_bilags = 0;

                    // When the journal sign box is checked, every non-zero amount is negated
                    // below.
                    int sign = 1;
                    if (CbxJournalChangeSign.CheckState == CheckState.Checked) sign = -1;

                    foreach (BankReconciliation_Line BankReconciliationLine in ValidatedFileLines)
                    {
                        bool ValidCheck = true;
                        try
                        {
                            // Stops the loop once as many lines have been counted as were
                            // selected.
                            if (ItemCounterTotal < ItemsToInsertTotal)
                            {
                                ItemCounterTotal++;

                                Landaro.Utilities.wait_form.set_counter(ItemCounterTotal, ItemsToInsertTotal, ref _runWaitForm, "Opretter linje: ", "");
                                try
                                {
                                    int account_no = 0;
                                    int CounterAccount_no = 0;
                                    DAL.LedgerJournal_ClassLibrary.LedgerJournal_Line InsertLine = new DAL.LedgerJournal_ClassLibrary.LedgerJournal_Line();
                                    // The default line from set_insert_default provides the debit
                                    // and counter accounts, the default currency and the starting
                                    // voucher number. A non-numeric account becomes 0 in the
                                    // lookups below.
                                    InsertLine = set_insert_default();
                                    string dkonto = InsertLine.DKontoNr;
                                    int.TryParse(Convert.ToString(dkonto), out account_no);
                                    int AccountExist = AccountList.Where(w => w.account_no == account_no).Count();

                                    if (AccountExist == 0)
                                        ValidCheck = false;

                                    string mkonto = InsertLine.Mkonto;
                                    int.TryParse(Convert.ToString(mkonto), out CounterAccount_no);
                                    int CounterAccountExist = AccountList.Where(w => w.account_no == CounterAccount_no).Count();
                                    if (CounterAccountExist == 0)
                                        ValidCheck = false;
                                    // Text, amount and date come from the bank line, overwriting
                                    // the defaults.
                                    InsertLine.Tekst = BankReconciliationLine.Tekst;
                                    InsertLine.Belob = BankReconciliationLine.Belob;
                                    InsertLine.Dato = BankReconciliationLine.Dato;

                                    // The VAT code is the first letter of the debit account's
                                    // code, in upper case, so "salg" becomes "S". "Ingen" becomes
                                    // an empty code. An account not found in AccountList leaves
                                    // the code null.
                                    string momskode = AccountList.Where(p => p.KontoNr == InsertLine.DKontoNr).Select(p => p.Momskode).FirstOrDefault();
                                    if (!String.IsNullOrEmpty(momskode)
                                        && momskode != "Ingen")
                                        momskode = momskode.Substring(0, 1).ToUpper();
                                    if (momskode == "Ingen")
                                        momskode = "";

                                    InsertLine.MomsKode = momskode;


                                    // The forced zero VAT box overrides the account's tax code
                                    // with the system's no-VAT code.
                                    if (CbJournalForcedZeroVat.CheckState == CheckState.Checked)
                                        InsertLine.tax_code = Landaro.Parameters.finance_settings.default_no_vat;
                                    else
                                        InsertLine.tax_code = get_line_TAX_code("Finans", InsertLine.DKontoNr);

                                    if (InsertLine.Belob != 0)
                                    {
                                        var tax_code = InMemoryLists.VatCodes().Where(tc => tc.id == Landaro.Parameters.finance_settings.default_sales_vat).FirstOrDefault();
                                        decimal vat_rate = new decimal(0.00);
                                        if (tax_code != null) decimal.TryParse(Convert.ToString(tax_code.vat_rate), out vat_rate);

                                        // A zero amount skips this block. An amount of 250 with
                                        // the sign box checked becomes -250.
                                        InsertLine.Belob = InsertLine.Belob * sign;

                                    }
                                    // The debit account's currency replaces the default only when
                                    // the account has one.
                                    string valuta = AccountList.Where(p => p.KontoNr == InsertLine.DKontoNr).Select(p => p.Valuta).FirstOrDefault();
                                    if (!String.IsNullOrEmpty(valuta))
                                        InsertLine.Valuta = valuta;

                                    // The currency rate is looked up before the reporting amounts
                                    // below are set, so BelobRV and NettoRV come from the rate
                                    // found here.
                                    decimal? kurs = InMemoryLists.Currencies().Where(w => w.Valuta == InsertLine.Valuta).Select(s => s.Kurs).FirstOrDefault();
                                    // When no currency matches, the line keeps the rate from the
                                    // default line.
                                    if (kurs.HasValue)
                                        InsertLine.Kurs = kurs.Value;
                                    // Rates are per 100 units, so a rate of 100 means the line is
                                    // already in the reporting currency. With a rate of 745 and an
                                    // amount of -250, BelobRV is -250 × 7.45 = -1862.50. For such
                                    // lines Moms is set to 0 and NettoRV is set equal to BelobRV.
                                    if (InsertLine.Kurs == new decimal(100))
                                    {
                                        InsertLine.BelobRV = InsertLine.Belob;
                                        InsertLine.NettoRV = InsertLine.Netto;
                                    }
                                    else
                                    {
                                        InsertLine.Moms = 0;
                                        InsertLine.BelobRV = InsertLine.Belob * (InsertLine.Kurs / new decimal(100));
                                        InsertLine.NettoRV = InsertLine.BelobRV;
                                    }
                                    // The due date is computed only after amount, currency and
                                    // rate are final.
                                    InsertLine.due_date = update_due_date(InsertLine);
                                    // Post-increment hands out consecutive line numbers in file
                                    // order.
                                    InsertLine.line_no = Line_no++;



                                    // A date that could not be parsed from the file arrives as
                                    // DateTime.MinValue and is replaced by today.
                                    if (InsertLine.Dato == DateTime.MinValue)
                                        InsertLine.Dato = DateTime.Now.Date;

                                    // Logic for annex_no_current
                                    if (String.IsNullOrEmpty(InsertLine.Mkonto))
                                        max_bilags = max_bilags + (decimal)InsertLine.Belob;
                                    else
                                        max_bilags = 0;

                                    // Lines with no counter account add their amount to a running
                                    // sum, and a line with a counter account resets the sum to 0.
                                    // A line without a voucher number takes the current number,
                                    // and the number advances only when the sum is zero. For +100
                                    // then -100 without counter accounts, the first line gets 42
                                    // (sum 100) and the second also gets 42 (sum 0), after which
                                    // the next number is 43.
                                    if (InsertLine.BilagsNr < 0)
                                    {
                                        if (max_bilags == decimal.Zero)
                                            InsertLine.BilagsNr = current_no++;
                                        else
                                            InsertLine.BilagsNr = current_no;
                                    }

                                    // Each line gets its own GUID string, and every line starts as
                                    // selected in the grid.
                                    System.Guid unique_guid_line = System.Guid.NewGuid();
                                    InsertLine.unique_guid_line = unique_guid_line.ToString();
                                    InsertLine.Selected = true;
                                    Insert_Items.Add(InsertLine);
                                }
                                catch (Exception Err)
                                {
                                    // A line that throws is reported and left out, and the loop
                                    // goes on with the next line.
                                    Log_files.DebugErrorDialoge("", Err);
                                }





                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (Exception err)
                        {
                            ValidCheck = false;
                        }
                    }

                    // Clearing DataSource first makes the grid drop its old binding before the new
                    // list is bound.
                    GridJournal.DataSource = null;
                    GridJournal.DataSource = Insert_Items;

                    #region Log filer
                    // Each rejected row becomes one log line, with its column values separated by
                    // spaces.
                    if (ShowLogFile && _dtNotValFileLines.Rows.Count > 0)
                    {
                        string ErrorMsg = "";
                        foreach (DataRow dr in _dtNotValFileLines.Rows)
                        {
                            foreach (DataColumn dc in _dtNotValFileLines.Columns)
                            {
                                ErrorMsg = ErrorMsg + dr[dc.ColumnName].ToString() + " ";
                            }
                            ErrorMsg = ErrorMsg + Environment.NewLine;
                        }
                        if (err_list.Count != 0)
                        {
                            foreach (string S_str in err_list)
                            {
                                ErrorMsg = ErrorMsg + S_str + Environment.NewLine;
                            }
                        }
                        string filename = "Bankafstemning";
                        // The timestamp uses the current culture's format. Slashes and spaces
                        // become underscores and colons are removed, so the text can be used in a
                        // file name.
                        string datetime = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                        // The empty using block disposes the writer at once, so the file is closed
                        // before Notepad opens it.
                        using (System.IO.StreamWriter w = Log_files.create_log_file(filename, datetime, ErrorMsg))
                        {

                        }

                        // The dialog offers Yes and No, and only Yes opens the log. The path is
                        // rebuilt from the application path, the log folder, the file name and the
                        // same timestamp, so it has to match where create_log_file writes.
                        if (LandaroMessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            var error_fille = GlobalCacheMenu.Instance._appPath + "log\\" + filename + "\\" +
                            datetime + ".txt";
                            System.Diagnostics.Process.Start("notepad.exe", error_fille);
                        }
                        // Clearing the rejected rows keeps them out of the next log.
                        _dtNotValFileLines.Clear();
                    }
                    #endregion
                }
            }
            }
            finally
            {
            _runWaitForm.CloseWaitForm(0);
            _runWaitForm.Dispose();
            }
        }
        /// <summary>
        /// Computes the Levenshtein distance: the smallest number of single-character insertions,
        /// deletions and substitutions that turn X into Y. T[i][j] holds that count for the first i
        /// characters of X and the first j of Y, and the answer is read from T[m][n]. The table has
        /// (m+1)×(n+1) cells. For "kitten" and "sitting" the result is 3. A null argument throws
        /// when its Length is read.
        /// </summary>
        public static int GetEditDistance(string X, string Y)
        {
            int m = X.Length;
            int n = Y.Length;

            int[][] T = new int[m + 1][];
            int cost;

            //Declaring array for storing the dynamic programming values.
            for (int i = 0; i < m + 1; i++)
            {
                T[i] = new int[n + 1];
            }

            // Turning i characters into an empty string takes i deletions, and building j
            // characters from nothing takes j insertions. These are the edges the recurrence
            // starts from.
            for (int i = 1; i <= m; i++)
            {
                T[i][0] = i;
            }

            for (int j = 1; j <= n; j++)
            {
                T[0][j] = j;
            }

            for (int i = 1; i <= m; i++)
            {
                for (int j = 1; j <= n; j++)
                {
                    //Calculating cost for the current value.
                    cost = X[i - 1] == Y[j - 1] ? 0 : 1;

                    //Populating the current array value with minimum cost.
                    T[i][j] = Math.Min(Math.Min(1 + T[i - 1][j], 1 + T[i][j - 1]), cost + T[i - 1][j - 1]);
                }
            }
            return T[m][n];
        }

        /// <summary>
        /// Returns a similarity from 0 to 1: one minus the edit distance divided by the longer
        /// length. For "kitten" and "sitting" it is (7 − 3) / 7 ≈ 0.571. Two empty strings count as
        /// identical and give 1.0, and a null argument throws ArgumentException.
        /// </summary>
        public static double FindStringSimilarity(string x, string y)
        {
            if (x == null || y == null)
            {
                throw new ArgumentException("Strings must not be null");
            }

            double maxLen = Math.Max(x.Length, y.Length);
            if (maxLen > 0)
            {
                return (maxLen - GetEditDistance(x, y)) / maxLen;
            }

            return 1.0;
        }

        /// <summary>
        /// Replaces _FileSettings with a new object on each call and fills it from the first row of
        /// the profile's ImportSettingFile XML. It needs an active profile row. When that cell is
        /// DBNull, the new settings come back with nothing filled in. The object is also returned
        /// to the caller.
        /// </summary>
        private FilProfileSettings GetFilProfileSettings()
        {
            _FileSettings = new FilProfileSettings();
            byte[] _ImportFileSetting = null;
            if (CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value != System.DBNull.Value)
                _ImportFileSetting = (byte[])CbImpoertProfile.ActiveRow.Cells["ImportSettingFile"].Value;

            DataTable dt = new DataTable();
            if (_ImportFileSetting != null)
            {
                try
                {
                    byte[] _SettingFile = _ImportFileSetting;
                    SettingStream = new MemoryStream(_SettingFile);
                    dt.ReadXml(SettingStream);
                    if (dt.Rows.Count == 0)
                        LandaroMessageBox.Show("Der mangler en fil definition for denne import profil!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        // The file to import comes from the form, not from the stored definition.
                        _FileSettings.SelectedFileToImport = Convert.ToString(tbFileName.Value);

                        int FileTypeIdProfile = 0;
                        int.TryParse(Convert.ToString((ImportFileTypes)CbImpoertProfile.ActiveRow.Cells["ImportFileType"].Value), out FileTypeIdProfile);

                        // The mapping bytes come from the profile row's ImportDefFile cell rather
                        // than from the XML.
                        if (CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value != System.DBNull.Value)
                            _FileSettings.ImportDefFile = (byte[])CbImpoertProfile.ActiveRow.Cells["ImportDefFile"].Value;

                        int TypeSCV = 0;
                        int.TryParse(Convert.ToString(dt.Rows[0]["TypeSCV"]), out TypeSCV);
                        _FileSettings.TypeSCV = TypeSCV;

                        // TypeSCV 0, 1 and 2 give comma, semicolon and tab. Any other value leaves
                        // the separator as the new object had it.
                        if (TypeSCV == 0) _FileSettings.ColumnSeperator = ",";
                        else if (TypeSCV == 1) _FileSettings.ColumnSeperator = ";";
                        else if (TypeSCV == 2) _FileSettings.ColumnSeperator = "\t";

                        _FileSettings.DecimalSeperator = Convert.ToString(dt.Rows[0]["DecimalSeperator"]);
                        int CodePage = 0;
                        int.TryParse(Convert.ToString(dt.Rows[0]["CodePage"]), out CodePage);
                        _FileSettings.CodePage = CodePage;

                        // bool.TryParse sets false when it fails, so a missing or unreadable
                        // ParseNumbers value ends up false even though it starts as true.
                        bool ParseNumbers = true;
                        bool.TryParse(Convert.ToString(dt.Rows[0]["ParseNumbers"]), out ParseNumbers);
                        _FileSettings.ParseNumbers = ParseNumbers;

                        _FileSettings.ReadToTable = Convert.ToString(dt.Rows[0]["ReadToTable"]);

                        int CountLinesToDef = 0;
                        int.TryParse(Convert.ToString(dt.Rows[0]["CountLinesToDef"]), out CountLinesToDef);
                        _FileSettings.CountLinesToDef = CountLinesToDef;

                        _FileSettings.FileNameToRead = Convert.ToString(dt.Rows[0]["FileNameToRead"]);
                        // Byte-array columns are copied only when the XML holds a value.
                        if (dt.Rows[0]["FileToRead"] != System.DBNull.Value)
                            _FileSettings.FileToRead = (byte[])dt.Rows[0]["FileToRead"];

                        if (dt.Rows[0]["ActionSettings"] != System.DBNull.Value)
                            _FileSettings.ActionSettings = (byte[])dt.Rows[0]["ActionSettings"];

                        bool ColumnHeaders = false;
                        bool.TryParse(Convert.ToString(dt.Rows[0]["ColumnHeaders"]), out ColumnHeaders);
                        _FileSettings.ColumnHeaders = ColumnHeaders;

                        int NumberOfColumns = 0;
                        int.TryParse(Convert.ToString(dt.Rows[0]["NumberOfColumns"]), out NumberOfColumns);
                        _FileSettings.NumberOfColumns = NumberOfColumns;

                        int NumberOfRows = 0;
                        int.TryParse(Convert.ToString(dt.Rows[0]["NumberOfRows"]), out NumberOfRows);
                        _FileSettings.NumberOfRows = NumberOfRows;

                        _FileSettings.Resolution = Convert.ToString(dt.Rows[0]["Resolution"]);

                        int StartRow = 0;
                        int.TryParse(Convert.ToString(dt.Rows[0]["StartRow"]), out StartRow);
                        _FileSettings.StartRow = StartRow;

                        int StartColumn = 0;
                        int.TryParse(Convert.ToString(dt.Rows[0]["StartColumn"]), out StartColumn);
                        _FileSettings.StartColumn = StartColumn;
                    }
                }
                catch (Exception Err)
                {
                    // A missing column or a bad value in the XML is reported here. The settings
                    // read up to that point are still returned.
                    Log_files.DebugErrorDialoge("", Err);
                }
            }
            return _FileSettings;
        }
        /// <summary>
        /// Refreshes the settings from the controls first. It then enables the load,
        /// auto-reconcile, save and open-in-period buttons only when both a profile and a file name
        /// have a value, and disables all four otherwise.
        /// </summary>
        private void ValidateAddedSettings()
        {
            BuildCustomSettings(true);

            bool valid = true;
            if (CbImpoertProfile.Value == null) valid = false;
            if (tbFileName.Value == null && valid) valid = false;
            if (valid)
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
        /// For each mapping with a target name and DataToColoumn set, reads the source column from
        /// the row and writes it to the same-named property of Line by reflection. The target type
        /// comes from the property's current value, and a null value is treated as string. The
        /// method returns false if any step throws. Properties set before the failure keep their
        /// new values.
        /// </summary>
        private bool DataFromFileToDataRow_list(
            DataRow _drFromFile,
            BankReconciliation_Line Line,
            List<ColumnSettings> SettingCollumn,
            FilProfileSettings ClassFileSetting,
            SqlDataAdapter da)
        {
            bool valid = true;
            if (valid)
            {
                string FromFeltNavn = "";
                try
                {
                    foreach (ColumnSettings ColumnSettings in SettingCollumn)
                    {
                        FromFeltNavn = ColumnSettings.FromFeltNavn;
                        if (ColumnSettings.ToFeltNavn != "" && ColumnSettings.DataToColoumn)
                        {
                            Type myType = typeof(product_class_library.full_product_catalog_import);
                            product_class_library.full_product_catalog_import myClass = new product_class_library.full_product_catalog_import();
                            foreach (DataColumn dc in _drFromFile.Table.Columns)
                            {
                                foreach (PropertyInfo prop in myType.GetProperties())
                                {
                                    if (prop.Name == dc.ColumnName) prop.SetValue(myClass, _drFromFile[dc.ColumnName], null);
                                    else { continue; }
                                }
                            }

                            // The type is taken from the current value, not from the declared
                            // property type.
                            var oldValue = Line.GetType().GetProperties()
                                .Where(a => a.Name == ColumnSettings.ToFeltNavn)
                                .Select(p => p.GetValue(Line, null)).FirstOrDefault();

                            Type type;
                            if (oldValue == null) type = typeof(string);
                            else type = oldValue.GetType();

                            // FromFeltNavn has to be a column of the row. Otherwise the indexer
                            // throws, the error is reported, and the method returns false.
                            object holderValue = _drFromFile[FromFeltNavn];
                            string oString = Convert.ToString(holderValue);

                            if (type == typeof(decimal))
                            {
                                // The amount is parsed with the profile's decimal separator; the
                                // other of "." and "," is taken as the thousands separator, so
                                // "1,234.50" with a "." profile becomes 1234.50.
                                NumberFormatInfo nfi = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
                                // Any separator other than "." or "," leaves the current culture's
                                // separators in place.
                                if (ClassFileSetting.DecimalSeperator == ".")
                                {
                                    nfi.NumberDecimalSeparator = ".";
                                    nfi.NumberGroupSeparator = ",";
                                }
                                else if (ClassFileSetting.DecimalSeperator == ",")
                                {
                                    nfi.NumberDecimalSeparator = ",";
                                    nfi.NumberGroupSeparator = ".";
                                }
                                decimal oDeci = 0;
                                // NumberStyles.Number accepts a sign, group separators, a decimal
                                // point and surrounding spaces. Text that still fails to parse
                                // leaves the property unchanged.
                                if (decimal.TryParse(oString, NumberStyles.Number, nfi, out oDeci))
                                {
                                    var pinfo = Line.GetType().GetProperty(ColumnSettings.ToFeltNavn);
                                    pinfo.SetValue(Line, Convert.ChangeType(oDeci, pinfo.PropertyType), null);
                                }
                            }
                            else if (type == typeof(int))
                            {
                                int oInt = 0;
                                // Text that is not a whole number leaves the property unchanged.
                                if (int.TryParse(oString, out oInt))
                                {
                                    var pinfo = Line.GetType().GetProperty(ColumnSettings.ToFeltNavn);
                                    pinfo.SetValue(Line, Convert.ChangeType(oInt, pinfo.PropertyType), null);
                                }
                            }
                            else if (type == typeof(string))
                            {
                                var pinfo = Line.GetType().GetProperty(ColumnSettings.ToFeltNavn);
                                pinfo.SetValue(Line, Convert.ChangeType(oString, pinfo.PropertyType), null);
                            }
                            else if (type == typeof(bool))
                            {
                                bool oBool = false;
                                // Unlike the numeric branches, unreadable text is still written,
                                // as false.
                                bool.TryParse(oString, out oBool);
                                var pinfo = Line.GetType().GetProperty(ColumnSettings.ToFeltNavn);
                                pinfo.SetValue(Line, Convert.ChangeType(oBool, pinfo.PropertyType), null);
                            }
                            else if (type == typeof(DateTime))
                            {
                                DateTime oDate = DateTime.Now;
                                // A failed TryParse overwrites the initial value with
                                // DateTime.MinValue, and that is what gets stored.
                                // BuildJournalLineList later turns MinValue into today's date.
                                DateTime.TryParse(oString, out oDate);
                                var pinfo = Line.GetType().GetProperty(ColumnSettings.ToFeltNavn);
                                pinfo.SetValue(Line, Convert.ChangeType(oDate, pinfo.PropertyType), null);
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    Log_files.DebugErrorDialoge("", err);
                    valid = false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Maps each row of the mapping XML to a ColumnSettings. Missing boolean values become
        /// false. If a column is missing or has the wrong type, the error is logged and an empty
        /// list is returned.
        /// </summary>
        private List<ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<ColumnSettings> list = new List<ColumnSettings>();
            try
            {
                list = (from row in dt.AsEnumerable()
                        select new ColumnSettings
                        {
                            FromFeltNavn = row.Field<string>("FromFeltNavn"),
                            FromFeltType = row.Field<string>("FromFeltType"),
                            DataFromFile = row.Field<string>("DataFromFile"),
                            DataToColoumn = row.Field<bool?>("DataToColoumn") ?? default(bool),
                            ToFeltNavn = row.Field<string>("ToFeltNavn"),
                            ToFeltType = row.Field<string>("ToFeltType"),
                            ActionColoumn = row.Field<bool?>("ActionColoumn") ?? default(bool),
                        }).ToList();
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs gen_product_list (#FULL)", e, "");
            }
            return list;
        }
        private void DateTime_on_Enter(object sender, EventArgs e)
        {
            // Selects all the text when the editor gets focus, so typing replaces the whole date.
            // The sender must be an UltraDateTimeEditor, or the cast throws.
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ctl = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            ctl.SelectAll();
        }

        /// <summary>
        /// Completes a partly typed dash-separated date from today's date. A blank year becomes the
        /// current year, a blank month the current month and a blank day the current day. An
        /// all-zero date becomes today. If the text still does not parse, the editor is set to
        /// DateTime.MinValue.
        /// </summary>
        private void Fill_rest_date(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ctl = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            var DateStr = ctl.Text;
            DateTime dt;
            if (DateTime.TryParse(DateStr, out dt) == false)
            {
                // The year is filled first, because the month pattern "-__-" needs the dash that
                // follows it. A fully blank "__-__-____" becomes day-month-year of today through
                // the three replacements in turn.
                DateStr = DateStr.Replace("-____", "-" + DateTime.Now.Year.ToString());
                DateStr = DateStr.Replace("-__-", "-" + DateTime.Now.Month.ToString() + "-");
                DateStr = DateStr.Replace("__-", DateTime.Now.Day.ToString() + "-");
                DateStr = DateStr.Replace("00-00-0000", DateTime.Now.Date.ToString());
                DateTime.TryParse(DateStr, out dt);
            }

            ctl.Value = dt;
        }



    }
}
