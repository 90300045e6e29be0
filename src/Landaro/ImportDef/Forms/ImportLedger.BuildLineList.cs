/*
 * Turns the rows of an imported file into ledger journal lines for the selected journal and shows
 * them in a grid. It also sets up the form's combo layouts, F5 account search and settings
 * helpers. BuildFileData reads the file into _dtFileData. BuildLineList then reads the import
 * definition XML into column settings and maps each row through DataFromFileToDataRow_list onto a
 * line started by set_insert_default. It fills in VAT category, tax code, currency amounts, due
 * date, line number and annex number, and logs rows that fail together with the rows in
 * _dtNotValFileLines. kk_settings, set when the ledger combo changes, and _LedgerSettings, filled
 * by BuildCustomSettings, are read while lines are built, so they should be set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Gp = MenuToolLib.GlobalCacheMenu;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportLedger : Form
    {
        /// <summary>
        /// Rebuilds Insert_Items from _dtFileData and binds it to GridFileList. When ShowLogFile is
        /// true and any row was rejected, it writes a log file and offers to open it. The wait form
        /// is shown for the whole run and closed in the finally block, so it also closes when an
        /// exception escapes.
        /// </summary>
        private void BuildLineList(bool ShowLogFile)
        {
            string step = "";
            // The same _runWaitForm field is updated by wait_form.set_counter in the row loop,
            // which receives it by ref.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            try
            {
            using (var local_dbData = new db_conn())
            {
                // The column settings are rebuilt on every call. If the profile has no import
                // definition, the list stays empty rather than null, so the row loop still runs.
                ColumnSettings_list = new List<ColumnSettings>();
                if (_FileSettings.ImportDefFile != null)
                {
                    byte[] _mImportDefFile = _FileSettings.ImportDefFile;
                    // The import definition is stored as XML bytes and loaded into a DataTable
                    // before being turned into ColumnSettings.
                    SettingStream = new MemoryStream(_mImportDefFile);
                    DataTable _importdef = new DataTable();
                    _importdef.Clear();
                    _importdef.ReadXml(SettingStream);
                    ColumnSettings_list = gen_ColumnSettings_list(_importdef);
                    // An empty definition only shows an error box. Processing continues with
                    // whatever gen_ColumnSettings_list returned.
                    if (_importdef.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Opsætnings fejler/mangler!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Start med at nulstille listen
                Insert_Items = new List<LedgerJournal_Line>();
                // Nothing is built, and no log is written, when the file has no rows. Insert_Items
                // is then left as the empty list just created.
                if (_dtFileData.Rows.Count > 0 && ColumnSettings_list != null)
                {
                    // Opslag til at finde min. vareNr opbygges - dette skal ikke betyde noget, men der bruge til finde momskode hvis tom i fil
                    string VareNrColname = "";
                    foreach (ColumnSettings kvp in ColumnSettings_list)
                    {
                        // Only a mapping that targets VareNr and is flagged DataToColoumn counts.
                        // If several match, the last one wins.
                        if (kvp.ToFeltNavn == "VareNr" && kvp.DataToColoumn)
                        {
                            VareNrColname = kvp.FromFeltNavn;
                        }
                    }
                    step = "Opretter vare [START]";

                    int NumberOfItemsCreated = 0;
                    int NumberOfItemsCreated2 = 0;
                    int NumberOfFileLines = 0;
                    int CounterCreateLine = 0;
                    int CounterCounts = 1000;
                    int _numbofDataRows = _dtFileData.Rows.Count;
                    // These values split the row count into blocks of 1000. For example, 2500 rows
                    // give 2 full blocks and a rest of 500.
                    int _FullBuildProcent = _numbofDataRows / CounterCounts;
                    int _CounterRest = _numbofDataRows - _FullBuildProcent * CounterCounts;
                    int compareCounts = -1;
                    import_has_error = false;
                    List<string> _errorrows = new List<string>(); 
                    // finder seneste linje nummer i kladden
                    int max_line_no = db_ledger_journal_func.get_ledger_journal_Last_line_number(Convert.ToInt32(CbLedgers.Value), local_dbData.da);
                    if (max_line_no != 0) max_line_no++;

                    // finder seneste bilags nummer i kladden
                    object _bnumber = CbLedgers.ActiveRow.Cells["annex_no_current"].Value;
                    // The current annex number comes from the selected ledger row. An empty or
                    // non-numeric cell parses to 0, so the first free number becomes 1.
                    int.TryParse(Convert.ToString(_bnumber), out int _bnr);
                    _bnr = _bnr = _bnr + 1;
                    // Sæt totalen til 0,00
                    decimal total_sum = 0.00m;

                    int minus_one = 1;
                    // With the change-sign box ticked, every non-zero amount is multiplied by -1
                    // before it is totalled.
                    if (CbxChangeSign.CheckState == CheckState.Checked) minus_one = -1;
                    // Turns the performance.stopwatch calls in the loop on or off, based on the
                    // check box.
                    performance.use_stopwatch = ultraCheckEditor1.Checked;
                    foreach (DataRow row in _dtFileData.Rows)
                    {
                        bool _okline = true;
                        try
                        {
                            // Rows are counted as they are visited. The else branch stops the loop
                            // if more rows are visited than were counted at the start.
                            if (NumberOfFileLines < _numbofDataRows)
                            {
                                // Performance Counter Start
                                performance.stopwatch("File loop [ 0 ]", true, true);

                                // compareCounts is set only once, on the first row, to the smaller
                                // of 1000 and the number of rows left.
                                if (compareCounts == -1)
                                {
                                    if (
                                        _numbofDataRows - NumberOfFileLines
                                        > CounterCounts) compareCounts =
                                        CounterCounts;
                                    else compareCounts =
                                        _numbofDataRows - NumberOfFileLines;
                                }

                                NumberOfFileLines++;
                                NumberOfItemsCreated++;
                                int _count = 0;
                                if (NumberOfItemsCreated2 != 0) _count = NumberOfItemsCreated2 + 1;
                                // Updates the progress text on the wait form with the current row
                                // and the total.
                                wait_form.set_counter(NumberOfFileLines, _numbofDataRows, ref _runWaitForm, "Opretter linje: ", "");
                                //Performance Counter Stop
                                performance.stopwatch("File loop [ 1 ]", false, true);

                                Boolean InsertlineOk;
                                try
                                {
                                    LedgerJournal_Line insertLine = new LedgerJournal_Line();
                                    // The new line is replaced by one carrying the form's
                                    // defaults: selected account, offset account, home currency at
                                    // rate 100, post_type finance and the default no-VAT code.
                                    insertLine = set_insert_default();

                                    //Performance Counter Stop
                                    performance.stopwatch("File loop [ 2 ]", false, true);

                                    // Copies the mapped file columns onto the line. A false result
                                    // marks the row as failed, and its raw values go to the error
                                    // log.
                                    InsertlineOk = DataFromFileToDataRow_list(row, insertLine, ColumnSettings_list, _FileSettings, local_dbData.da);

                                    if (InsertlineOk)
                                    {
                                        // Performance Counter Stop
                                        performance.stopwatch("File loop [ 3 ]", false, true);

                                        //Bestemmelse af momskategori fra finanskonti
                                        string mk = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Momskode")).FirstOrDefault();
                                        // Hvis der findes en momskategori
                                        if (!string.IsNullOrEmpty(mk) && mk != "Ingen") mk = mk.Substring(0, 1).ToUpper();
                                        if (mk == "Ingen") mk = "";
                                        insertLine.MomsKode = mk;
                                        //Performance Counter Stop
                                        performance.stopwatch("File loop [ 4 ]", false, true);

                                        // The forced-zero-VAT box overrides the per-account tax
                                        // code with the default no-VAT code.
                                        if (CbForcedZeroVat.CheckState == CheckState.Checked) insertLine.tax_code = finance_settings.default_no_vat;
                                        else insertLine.tax_code = get_line_TAX_code("Finans", insertLine.DKontoNr);
                                        //Performance Counter Stop
                                        performance.stopwatch("File loop [ 5 ]", false, true);

                                        // Zero amounts skip the sign change. Non-zero amounts are
                                        // multiplied by minus_one, which is 1 or -1.
                                        if (insertLine.Belob != 0.00m)
                                        {
                                            Landaro.Utilities.EF.tax_code details_by_vatcode = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_sales_vat).FirstOrDefault();

                                            if (details_by_vatcode != null)
                                            {
                                                decimal.TryParse(Convert.ToString(details_by_vatcode.vat_rate), out decimal _Vat_rate);
                                            }
                                            insertLine.Belob = insertLine.Belob * minus_one;
                                        }
                                        //Performance Counter Stop
                                        performance.stopwatch("File loop [ 6 ]", false, true);

                                        // An account with a currency overrides the currency from
                                        // the defaults or the file. An account without one keeps
                                        // it.
                                        string ValutaCode = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Valuta")).FirstOrDefault();

                                        if (!string.IsNullOrEmpty(ValutaCode))
                                            insertLine.Valuta = ValutaCode;

                                        // A currency that is missing from dt_Currentcy gives 0 here.
                                        decimal KursValutaCode = dt_Currentcy.AsEnumerable().Where(p => p.Field<string>("Valuta") == insertLine.Valuta).Select(p => p.Field<decimal>("Kurs")).FirstOrDefault();
                                        // A currency missing from dt_Currentcy leaves Kurs at 0,
                                        // which makes BelobRV and NettoRV 0 in the else branch
                                        // below.
                                        insertLine.Kurs = KursValutaCode;

                                        // A rate of 100 means the line is in the home currency.
                                        if (insertLine.Kurs == 100.00m)
                                        {
                                            insertLine.BelobRV = insertLine.Belob;
                                            insertLine.NettoRV = insertLine.Netto;
                                        }
                                        else
                                        {
                                            // For a foreign-currency line, VAT is cleared and the
                                            // home amount is Belob times Kurs/100. For example,
                                            // Belob 200 at Kurs 745 gives BelobRV 1490, and
                                            // NettoRV is set to the same value.
                                            insertLine.Moms = 0.00m;
                                            insertLine.BelobRV = insertLine.Belob * (insertLine.Kurs / 100);
                                            insertLine.NettoRV = insertLine.BelobRV;
                                        }

                                        //Performance Counter Stop
                                        performance.stopwatch("File loop [ 7 ]", false, true);

                                        // Must run after Dato and the account fields are final,
                                        // because update_due_date reads post_type, DType, DKontoNr
                                        // and Dato.
                                        insertLine.due_date = update_due_date(insertLine);

                                        //Performance Counter Stop
                                        performance.stopwatch("File loop [ 8 ]", false, true);

                                        // The post-increment gives this line the current number
                                        // and moves the counter on. Lines the mapping rejects use
                                        // no number.
                                        insertLine.line_no = max_line_no++;


                                        // With no offset account wanted, the offset fields are
                                        // cleared on every line. A single balancing line is added
                                        // after the loop instead.
                                        if (CbxAvoidOffsetAcount.CheckState == CheckState.Checked)
                                        {
                                            insertLine.Mkonto = "";
                                            insertLine.MType = "";
                                        }
                                        //Performance Counter Stop
                                        performance.stopwatch("File loop [ 9 ]", false, true);

                                        //Performance Counter Stop
                                        performance.stopwatch("File loop [ 10 ]", false, true);

                                        // A date the mapping left unset is replaced by today's
                                        // date.
                                        if (insertLine.Dato == DateTime.MinValue) insertLine.Dato = DateTime.Now.Date;
                                        // total_sum is the running signed total of all accepted
                                        // lines. It drives both annex numbering and the balancing
                                        // line.
                                        total_sum += insertLine.Belob;
                                        // Only lines whose BilagsNr is still negative get a number
                                        // here, and numbers from the file are kept. Lines share
                                        // the current annex number until the running total reaches
                                        // zero. The line that brings it to zero takes the number
                                        // and moves it on. For example, with _bnr 11: +100 gets
                                        // 11, -100 gets 11 and _bnr becomes 12, and a following
                                        // +50 gets 12.
                                        if (insertLine.BilagsNr < 0)
                                        {
                                            if (total_sum == (decimal)0.00)
                                                insertLine.BilagsNr = _bnr++;
                                            else
                                                insertLine.BilagsNr = _bnr;
                                        }

                                        // Performance Counter Stop - End 
                                        performance.stopwatch("File loop [ 11 ]", false, true);

                                        Guid newGUID = Guid.NewGuid();
                                        // Each line gets its own new GUID string as
                                        // unique_guid_line.
                                        insertLine.unique_guid_line = newGUID.ToString();

                                        // Only lines that came through the mapping and these steps
                                        // are added. NumberOfItemsCreated2 counts them.
                                        Insert_Items.Add(insertLine);
                                        NumberOfItemsCreated2++;

                                        // Performance Counter Stop
                                        performance.stopwatch("File loop [ 12 ]", false, true);
                                    }
                                    else
                                    {
                                        _okline = false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failing step is shown in a debug error dialog, and the row
                                    // is then logged as a failed row like a rejected mapping.
                                    _okline = false;
                                    Log_files.DebugErrorDialoge("", ex);
                                }
                            }
                            else break;
                        }
                        catch (Exception)
                        {
                            // Exceptions at this level are not shown. The row is only marked as
                            // failed.
                            _okline = false;
                        }

                        // Linjen kunne ikke importeres
                        if (!_okline)
                        {
                            // A failed row is logged as its raw cell values in column order,
                            // joined with the file's column separator, so the log line looks like
                            // the input line.
                            List<string> rowitems = new List<string>();
                            foreach (DataColumn column in _dtFileData.Columns)
                            {
                                rowitems.Add(row[column.Ordinal].ToString());
                            }

                            _errorrows.Add(string.Join(_FileSettings.ColumnSeperator, rowitems));
                        }
                    }

                    // With no offset account, one extra line posts the negative of the total to
                    // _LedgerSettings.OffsetAcount so that the imported lines balance. It is
                    // skipped when the total is already 0.
                    if (CbxAvoidOffsetAcount.CheckState == CheckState.Checked)
                    {
                        if (total_sum != 0.00m)
                        {
                            try
                            {
                                LedgerJournal_Line insertLine = new LedgerJournal_Line();
                                insertLine = set_insert_default();

                                // Uses the annex number still open, because a non-zero total means
                                // the last voucher was not closed.
                                insertLine.BilagsNr = _bnr;
                                // momsbeløb udregnes på nye..

                                Landaro.Utilities.EF.tax_code Vatcode_details = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_sales_vat).FirstOrDefault();
                                decimal _Vat_rate = 0.00m;
                                // The default sales VAT code gives the rate. A missing code or an
                                // unparseable rate leaves it at 0.
                                if (Vatcode_details != null) decimal.TryParse(Convert.ToString(Vatcode_details.vat_rate), out _Vat_rate);

                                // Negating the total balances the list. For example, lines
                                // totalling 1250 get a balancing line of -1250.
                                insertLine.Belob = total_sum * -1;
                                // VAT is backed out of a gross amount. At rate 25 and Belob -1250:
                                // -1250 / (125 / 25) = -250, so Netto is -1000. A rate of 0, which
                                // includes no matching VAT code, gives no VAT.
                                insertLine.Moms = _Vat_rate == 0.00m ? 0.00m : insertLine.Belob / ((100 + _Vat_rate) / _Vat_rate);
                                insertLine.Netto = insertLine.Belob - insertLine.Moms;

                                insertLine.DKontoNr = _LedgerSettings.OffsetAcount;
                                string ValutaCode = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Valuta")).FirstOrDefault();
                                if (!string.IsNullOrEmpty(ValutaCode))
                                    insertLine.Valuta = ValutaCode;

                                decimal KursValutaCode = dt_Currentcy.AsEnumerable().Where(p => p.Field<string>("Valuta") == insertLine.Valuta).Select(p => p.Field<decimal>("Kurs")).FirstOrDefault();
                                insertLine.Kurs = KursValutaCode;

                                // The same currency rule as for file lines applies. A rate other
                                // than 100 clears the VAT worked out just above.
                                if (insertLine.Kurs == 100.00m)
                                {
                                    insertLine.BelobRV = insertLine.Belob;
                                    insertLine.NettoRV = insertLine.Netto;
                                }
                                else
                                {
                                    insertLine.Moms = 0.00m;
                                    insertLine.BelobRV = insertLine.Belob * (insertLine.Kurs / 100);
                                    insertLine.NettoRV = insertLine.BelobRV;
                                }

                                //Bestemmelse af momskategori fra finanskonti
                                string mk = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Momskode")).FirstOrDefault();
                                // The same VAT category rule as for file lines applies: the first
                                // letter in upper case, with "Ingen" turned into an empty code.
                                if (mk != null && mk != "" && mk != "Ingen") mk = mk.Substring(0, 1).ToUpper();
                                if (mk == "Ingen") mk = "";
                                insertLine.MomsKode = mk;
                                insertLine.due_date = update_due_date(insertLine);
                                // Takes the next number after the last file line.
                                insertLine.line_no = max_line_no++;

                                // Always true here, since this block only runs when the same box
                                // is ticked. It clears the offset account on the balancing line.
                                if (CbxAvoidOffsetAcount.CheckState == CheckState.Checked) insertLine.Mkonto = "";


                                Insert_Items.Add(insertLine);
                            }
                            catch (Exception ex)
                            {
                                // A failure here shows a dialog and leaves the list without a
                                // balancing line.
                                Log_files.DebugErrorDialoge("", ex);
                            }
                        }
                    }

                    // The grid is bound directly to Insert_Items, including the balancing line
                    // when one was added.
                    GridFileList.DataSource = Insert_Items;

                    // The log is written when _dtNotValFileLines or _errorrows has rows.
                    if (ShowLogFile && (_dtNotValFileLines.Rows.Count > 0 || _errorrows.Count > 0))
                    {
                        string _logText = "";
                        // Linjer der ikke blev importeret
                        foreach (DataRow row in _dtNotValFileLines.Rows)
                        {
                            foreach (DataColumn column in _dtNotValFileLines.Columns)
                            {
                                // Rows that failed validation earlier are written as their values
                                // separated by spaces, one row per line.
                                _logText += row[column.ColumnName].ToString() + " ";
                            }
                            _logText += Environment.NewLine;
                        }

                        // Linjer der ikke blev valderet korrekt..
                        if (_errorrows.Count != 0)
                        {
                            // Rows that failed during this run follow, in the order they occurred.
                            foreach (string row in _errorrows)
                            {
                                _logText += row + Environment.NewLine;
                            }
                        }

                        // Log fil skrives..
                        string _folder = "Kassekladde_Import";
                        // The file name is the current date and time in the local culture's
                        // format, with slashes and spaces turned into underscores and colons
                        // removed.
                        string _filename = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        // The returned object is disposed at once. Only the write of _logText is
                        // needed here.
                        using (Log_files.create_log_file(_folder, _filename, _logText)) { }


                        // Vis record set hvor gik noget galt ?
                        if (LandaroMessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import", MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==
                            DialogResult.Yes)
                        {
                            // The path is built from the application path plus the same folder and
                            // file name passed to create_log_file, with a .txt extension.
                            string _fileName = Gp.Instance._appPath + @"log\Kassekladde_Import\" + _filename.ToString() + ".txt";

                            Process.Start("notepad.exe", _fileName);
                        }
                        // The validation rows are cleared after logging so that a later run does
                        // not log them again. _errorrows is local and starts empty on each call.
                        _dtNotValFileLines.Clear();
                    }

                    step = "Opretter vare [SLUT][OK]";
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
        /// Hides every column of the ledger combo and then shows only the journal name and the
        /// current annex number, in that order, as VisiblePosition 1 and 2. It also limits
        /// selection to one whole row.
        /// </summary>
        void CbLedgers_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vrs_ = 0;
            CbLedgers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            CbLedgers.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand _master = e.Layout.Bands[0];
            for (int i = 0; i <= _master.Columns.Count - 1; i++)
            {
                _master.Columns[i].Hidden = true;
                // GridFilter.@default is set to each column in turn, so it ends up holding the
                // last column.
                GridFilter.@default = _master.Columns[i];
            }

            _vrs_++;
            // KladdeNavn - Kladdenavn.
            _master.Columns["kladdenavn"].Header.Caption = "Navn";
            _master.Columns["kladdenavn"].Width = 250;
            _master.Columns["kladdenavn"].Header.VisiblePosition = _vrs_;
            _master.Columns["kladdenavn"].Hidden =  false;
            _master.Columns["kladdenavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Sorting indicators are turned off for the visible columns.
            _master.Columns["kladdenavn"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

            _vrs_++;
            // BilagsNr - annex_no_current.
            _master.Columns["annex_no_current"].Header.Caption = "Bilagsnr.";
            _master.Columns["annex_no_current"].Width = 80;
            _master.Columns["annex_no_current"].Header.VisiblePosition = _vrs_;
            _master.Columns["annex_no_current"].Hidden =  false;
            _master.Columns["annex_no_current"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _master.Columns["annex_no_current"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// On F5 in an editable account combo, it makes sure the chart of accounts is loaded and
        /// then opens the account search seeded with the typed text. It writes back the chosen
        /// account number only when the search returns OK with a non-empty result.
        /// </summary>
        void CbAcounts_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo ultraCombo = (UltraCombo)sender;

            DialogResult _dialogresult = DialogResult.None;
            if (e.KeyCode == Keys.F5)
            {
                if (ultraCombo.ReadOnly == false)
                {
                    string _accountno = ultraCombo.Text;
                    
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                    // Accounts are fetched only when dt_Accounts is empty. Later searches and
                    // BuildLineList's lookups reuse the cached table.
                    if (dt_Accounts.Rows.Count == 0)
                        dt_Accounts = DBFinansKontiFunc.GetAllFianskontiList();
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    string resultat = F5_search.search_of_accounts(dt_Accounts, _accountno, ref _dialogresult, "KontoNr");
                    if (_dialogresult == DialogResult.OK)
                    {
                        if (resultat != "") ultraCombo.Text = resultat;
                    }
                }
            }
        }

        /// <summary>
        /// Works like CbAcounts_KeyDown for the offset-account combo. It searches the same cached
        /// account table and copies the chosen KontoNr into the combo.
        /// </summary>
        void cb_modkonto_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo ultraCombo = (UltraCombo)sender;

            DialogResult _dialogresult = DialogResult.None;
            if (e.KeyCode == Keys.F5)
            {
                if (ultraCombo.ReadOnly == false)
                {
                    string _accountno = ultraCombo.Text;
                    
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                    if (dt_Accounts.Rows.Count == 0)
                        dt_Accounts = DBFinansKontiFunc.GetAllFianskontiList();
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    string resultat = F5_search.search_of_accounts(dt_Accounts, _accountno, ref _dialogresult, "KontoNr");
                    if (_dialogresult == DialogResult.OK)
                    {
                        if (resultat != "") ultraCombo.Text = resultat;
                    }
                }
            }
        }

        /// <summary>
        /// Hides every column of the import-profile combo except Name and Text, shown in that order
        /// with Danish captions. It limits selection to one row, and the FormattedText display
        /// style lets cells render formatted text.
        /// </summary>
        void CbImpoertProfile_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vrs_ = 0;
            CbImpoertProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            CbImpoertProfile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            CbImpoertProfile.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand _master = e.Layout.Bands[0];
            for (int i = 0; i <= _master.Columns.Count - 1; i++)
            {
                _master.Columns[i].Hidden = true;
                GridFilter.@default = _master.Columns[i];
            }

            _vrs_++;

            _master.Columns["Name"].Header.Caption = "Navn";
            _master.Columns["Name"].Width = 200;
            _master.Columns["Name"].Header.VisiblePosition = _vrs_;
            _master.Columns["Name"].Hidden =  false;
            _master.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _vrs_++;

            _master.Columns["Text"].Header.Caption = "Bemærkninger";
            _master.Columns["Text"].Width = 200;
            _master.Columns["Text"].Header.VisiblePosition = _vrs_;
            _master.Columns["Text"].Hidden =  false;
            _master.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Checks the added settings and then loads the header of the newly selected journal into
        /// kk_settings. An unparseable value gives id 0. set_insert_default takes KladdeId from
        /// kk_settings.Id.
        /// </summary>
        private void CbLedgers_ValueChanged(Object sender, EventArgs e)
        {
            ValidateAddedSettings();
            int.TryParse(Convert.ToString(CbLedgers.Value), out int LedgerId);
            kk_settings = new LedgerJournal_Header(LedgerId);
        }
        /// <summary>
        /// Works out a line's due date from its post type. Invoices and credit notes use the
        /// customer's or supplier's payment terms starting from Dato, or Dato itself when there are
        /// none. Deposit, payout and empty types use Dato, and finance uses today. A null item or
        /// any other type gets default(DateTime).
        /// </summary>
        private DateTime update_due_date(LedgerJournal_Line _item)
        {
            DateTime _returndate = new DateTime();
            if (_item != null)
            {
                if (_item.post_type == "invoice" || _item.post_type == "credit note")
                {
                    string _account_type = _item.DType;
                    string _account_no = _item.DKontoNr;
                    string _payment_no = "";

                    // Only Debitor and Kreditor account types look up a payment code. Other
                    // account types leave it empty, so the date stays at Dato.
                    if (_account_type == "Debitor")
                        _payment_no = Convert.ToString(CustomerList.Where(w => w.DebitorNr == _account_no).FirstOrDefault().Betalingskode);
                    else if (_account_type == "Kreditor")
                        _payment_no = Convert.ToString(SupplierList.Where(w => w.KreditorNr == _account_no).FirstOrDefault().Betalingskode);
                    

                    _returndate = _item.Dato;
                    if (!string.IsNullOrEmpty(_payment_no))
                    {
                        int _payment_id = 0;
                        // A non-numeric payment code parses to id 0 and is then looked up as id 0.
                        int.TryParse(_payment_no, out _payment_id);
                        // Beregner returdate fra items DueDate and Payment id..
                        BETALBET _Payment_details = PaymentTermsList.Where(w => w.id == _payment_id).FirstOrDefault();
                        // If no payment term has that id, the due date stays at Dato.
                        if (_Payment_details != null)
                            _returndate = GlobalFunctionsFunc.GetdueDate(_Payment_details.id, _item.Dato);

                    }
                        
                }
                else if (_item.post_type == "deposit" || _item.post_type == "payout" || _item.post_type == "")
                {
                    _returndate = _item.Dato;
                }
                else if (_item.post_type == "finance") _returndate = DateTime.Now.Date;
            }

            return _returndate;
        }
        /// <summary>
        /// Builds a line from the current combo values and globals. These are the defaults that
        /// DataFromFileToDataRow_list overwrites with mapped file columns. The home currency with
        /// Kurs 100 makes a line count as home currency unless an account says otherwise.
        /// </summary>
        private LedgerJournal_Line set_insert_default()
        {
            LedgerJournal_Line _insertLine = new LedgerJournal_Line();
            _insertLine.Company = Landaro.Utilities.GlobalVar.ActiveId;
            // Needs kk_settings to be set, which CbLedgers_ValueChanged does.
            _insertLine.KladdeId = kk_settings.Id;
            _insertLine.Dato = DateTime.Now.Date;
            _insertLine.DType = "Finans";
            object _acount = CbAcounts.Value;
            _insertLine.DKontoNr = Convert.ToString(_acount);
            _insertLine.Tekst = "";
            _insertLine.MType = "Finans";
            object _offseff_acount = CbOffsetAcounts.Value;
            _insertLine.Mkonto = Convert.ToString(_offseff_acount);
            _insertLine.Dim = "";
            _insertLine.Valuta = GlobalVar.ActiveStdValuta;
            _insertLine.Kurs = 100.00m;
            _insertLine.post_type = "finance";
            _insertLine.line_note = "";
            _insertLine.tax_code = finance_settings.default_no_vat;

            return _insertLine;
        }
        /// <summary>
        /// Moves the ledger import settings between the form controls and _LedgerSettings. It does
        /// nothing while allow_BuildCustomSettings is false.
        /// </summary>
        private void BuildCustomSettings(bool BuildFromControls)
        {
            if (allow_BuildCustomSettings)
            {
                /*
                 CbImpoertProfile
                 CbLedgers
                 CbAcounts
                 CbOffsetAcounts
                 CbxAvoidOffsetAcount 
                 CbxChangeSign
                 tbDocFolder
                 */

                if (BuildFromControls)
                {
                    // Copies the control values into _LedgerSettings. Non-numeric profile or
                    // ledger values become 0.
                    int.TryParse(Convert.ToString(CbImpoertProfile.Value), out int ImpoertProfileId);
                    _LedgerSettings.ImportProfil_Id = ImpoertProfileId;

                    int.TryParse(Convert.ToString(CbLedgers.Value), out int LedgerId);
                    _LedgerSettings.Ledger_Id = LedgerId;
                    _LedgerSettings.Acount = Convert.ToString(CbAcounts.Value);
                    _LedgerSettings.OffsetAcount = Convert.ToString(CbOffsetAcounts.Value);
                    _LedgerSettings.AvoidOffsetAcount = CbxAvoidOffsetAcount.Checked;
                    _LedgerSettings.ChangeSign = CbxChangeSign.Checked;
                    _LedgerSettings.AttachedFileFolder = Convert.ToString(tbDocFolder.Value);
                    _LedgerSettings.ForcedZeroVat = CbForcedZeroVat.Checked;
                }
                else
                {
                    int.TryParse(Convert.ToString(CbImpoertProfile.Value), out int ImpoertProfileId);


                    // Reads the settings stored on the selected profile row and replaces
                    // _LedgerSettings as a whole.
                    string CustomSettings = Convert.ToString(CbImpoertProfile.ActiveRow.Cells["CustomSettings"].Value);

                    _LedgerSettings = ImportCustomSettings.get_LedgerSettings(ImpoertProfileId, CustomSettings);
                }
            }
        }

        /// <summary>
        /// Reads the chosen file into _dtFileData using the active profile's CSV settings. Read
        /// errors are shown in a dialog, and _dtFileData is left empty.
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                // When the name is empty or the file does not exist, _dtFileData keeps whatever it
                // held before.
                if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
                {
                    SettingCSV _settingCsv = new SettingCSV();
                    // The CSV type from the profile is cast to the spreadsheet library's CsvType,
                    // so the stored number must match one of its values.
                    _settingCsv.TypeSCV = (GemBox.Spreadsheet.CsvType)_FileSettings.TypeSCV;
                    _settingCsv.CodePage = _FileSettings.CodePage;
                    _settingCsv.CountLinesToDef = 0;
                    _settingCsv.ReadToTable = _FileSettings.ReadToTable;
                    // Numbers are not parsed, so cells arrive as text. Converting them, including
                    // the profile's decimal separator, is left to the mapping step.
                    _settingCsv.ParseNumbers = false;
                    _settingCsv.FileToRead = tbFileName.Text;
                    _settingCsv.DecimalSeperator = _FileSettings.DecimalSeperator;
                    _settingCsv.ColumnHeaders = false;
                    // Header handling is controlled by the profile's ColumnHeaders value passed
                    // here, not by the flag set on _settingCsv above.
                    _dtFileData = Landaro.GemDocuments.GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(_settingCsv.FileToRead, _settingCsv, _FileSettings.ColumnHeaders);
                }
            }
            catch (Exception ex)
            {
                // On failure the table is replaced with an empty one, so BuildLineList finds no
                // rows and builds nothing.
                _dtFileData = new DataTable();
                Log_files.DebugErrorDialoge("", ex);
            }
        }
    }
}
