/*
 * Sets up the import form's grids and account combo, and turns the checked CSV weight files into
 * journal lines. LoadCsvFilesToListView fills LVFiles with one checkable item per file, storing
 * the full path in Tag, and SetupListViewFallback should run first so the item's size sub-item has
 * a column. BuildFileData reads every checked file through ReadWeightFile and collects the records
 * in AllCashRegisterData and their sorted transactions in AllLineData. BuildLine turns one
 * account, text, date and amount into a journal line, looking up VAT and currency in dt_Accounts
 * and dt_Currentcy, numbering it from LineNo and appending it to Insert_Items. dt_Accounts is
 * filled lazily by the F5 handler when empty, and BuildLine's lookups find nothing while it stays
 * empty.
 */
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty.Properties;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using tax_code = Landaro.Utilities.EF.tax_code;

namespace Landaro.ThirdParty
{
    public partial class ImportVectronWeight : Form
    {
        /// <summary>
        /// Parses the row's Belob cell and either splits it into debit and credit columns or
        /// colours it by sign, then fills the tax short code from tax_code; for example 150 gives
        /// BelobDebit 150 and an empty BelobKredit, while -40 gives an empty BelobDebit and
        /// BelobKredit 40.
        /// </summary>
        private void GridFileList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;

            // A null cell or text that fails to parse leaves Belob at 0, which is then handled as
            // a non-negative amount.
            decimal Belob = 0;
            if (row.Cells["Belob"].Value != null)
                decimal.TryParse(row.Cells["Belob"].Value.ToString(), out Belob);

            // Add rows and template add rows are left untouched, so they get no split, colour or
            // tax text.
            if (!row.IsAddRow && !row.IsTemplateAddRow && !row.IsUnmodifiedTemplateAddRow)
            {
                if (GlobalVar.UseDebitCredit)
                {
                    // Zero falls into this branch, so a zero amount goes to the debit column.
                    if (Belob >= 0)
                    {
                        // Each Exists check guards against a layout without the split columns,
                        // since indexing a missing column key would throw.
                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobDebit"))
                            set_cell_value(row.Cells["BelobDebit"], Belob.ToString(), typeof(decimal));

                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobKredit"))
                            set_cell_value(row.Cells["BelobKredit"], null, typeof(decimal));
                    }
                    else if (Belob < 0)
                    {
                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobDebit"))
                            set_cell_value(row.Cells["BelobDebit"], null, typeof(decimal));

                        if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("BelobKredit"))
                            set_cell_value(row.Cells["BelobKredit"], (Belob * -1).ToString(), typeof(decimal));
                    }
                }
                else
                {
                    // Without debit/credit mode only the colour changes: black for zero or more,
                    // red for less than zero.
                    if (Belob >= 0)
                    {
                        row.Cells["Belob"].Appearance.ForeColor = Color.Black;
                    }
                    else if (Belob < 0)
                    {
                        row.Cells["Belob"].Appearance.ForeColor = Color.Red;
                    }
                }

                // Set Tax text
                if (GridFileList.DisplayLayout.Bands[0].Columns.Exists("tax_code_str"))
                {
                    // TryParse leaves 0 for a null or non-numeric code, and a code of 0 or less
                    // skips the lookup, leaving the tax text cell as it was.
                    int.TryParse(Convert.ToString(row.Cells["tax_code"].Value), out int kp_TaxCode);
                    if (kp_TaxCode > 0)
                    {
                        // FirstOrDefault returns null when the code is not in the VAT list, and
                        // the tax text is then left empty.
                        string str_value = InMemoryLists.VatCodes().Where(w => w.id == kp_TaxCode).FirstOrDefault()?.vat_short_code;
                        set_cell_value(row.Cells["tax_code_str"], str_value, typeof(string));
                    }
                }
            }
        }

        /// <summary>
        /// Hides every column of the journal combo, then shows only "kladdenavn" and
        /// "annex_no_current" with their captions, widths and positions 1 and 2.
        /// </summary>
        private void CbGeneralJournal_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visibleIndex = 0;

            CbGeneralJournal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			CbGeneralJournal.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

			UltraGridBand band = e.Layout.Bands[0];

            // Hiding all columns first means any column added to the bound data stays hidden
            // unless configured below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // ==================
            visibleIndex++;
            // These column names must exist in the bound data, because indexing a missing key
            // throws.
            band.Columns["kladdenavn"].Header.Caption = "Navn";
            band.Columns["kladdenavn"].Width = 250;
            band.Columns["kladdenavn"].Header.VisiblePosition = visibleIndex;
            band.Columns["kladdenavn"].Hidden = false;
            band.Columns["kladdenavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["kladdenavn"].SortIndicator = SortIndicator.None;

            // ==================
            visibleIndex++;
            band.Columns["annex_no_current"].Header.Caption = "Bilagsnr.";
            band.Columns["annex_no_current"].Width = 80;
            band.Columns["annex_no_current"].Header.VisiblePosition = visibleIndex;
            band.Columns["annex_no_current"].Hidden = false;
            band.Columns["annex_no_current"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["annex_no_current"].SortIndicator = SortIndicator.None;

            // Behavoir
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;     // Single select
            // A click on any cell selects the whole row, together with single-row selection.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Works on whatever UltraCombo raised the event, since it casts the sender, and shows only
        /// KontoNr, Beskrivelse and KontoType at positions 1 to 3 after hiding every other column.
        /// </summary>
        private void CbAcounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			UltraCombo c = (UltraCombo)sender;

            int visibleIndex = 0;
			c.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			c.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // FormattedText display style is set on the combo's layout override before the columns
            // are configured.
            c.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // ==================
            visibleIndex++;
            band.Columns["KontoNr"].Header.Caption = "KontoNr";
			band.Columns["KontoNr"].Width = 80;
			band.Columns["KontoNr"].Header.VisiblePosition = visibleIndex;
			band.Columns["KontoNr"].Hidden = false;
			band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // ==================
            visibleIndex++;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
			band.Columns["Beskrivelse"].Width = 200;
			band.Columns["Beskrivelse"].Header.VisiblePosition = visibleIndex;
			band.Columns["Beskrivelse"].Hidden = false;
			band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // ==================
            visibleIndex++;
            band.Columns["KontoType"].Header.Caption = "KontoType";
			band.Columns["KontoType"].Width = 80;
			band.Columns["KontoType"].Header.VisiblePosition = visibleIndex;
			band.Columns["KontoType"].Hidden = false;
			band.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Behavoir
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;     // Single select
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
		}

		/// <summary>
		/// On F5 in an editable combo, loads the account table if needed, shows the account search
		/// and writes the chosen account number back into the combo text.
		/// </summary>
		private void CbAcounts_KeyDown(object sender, KeyEventArgs e)
		{
			UltraCombo c = (UltraCombo)sender;

			// The ReadOnly check keeps F5 from changing the text of a locked combo.
			if ((e.KeyCode == Keys.F5) && (!c.ReadOnly))
			{
				// The 2 lines below creates/shows a form that cannot be interacted with and it disposes it after the tasks fininshes
				_runWaitForm = new WaitFormSmall();
				_runWaitForm.Show();

				_runWaitForm.SetLoaderText("Indlæser.. [ Konti ].." ,100);
                try
                {
                    // The table is only fetched while it has no rows, so later F5 presses and
                    // BuildLine reuse the same data; dt_Accounts must already be a non-null table
                    // here.
                    if (dt_Accounts.Rows.Count == 0)
                        dt_Accounts = DBFinansKontiFunc.GetAllFianskontiList();
                }
                catch
                {
                    // The wait form is disposed before the exception is rethrown with its original
                    // stack, so it does not stay open on a failed load.
                    _runWaitForm.Dispose();
                    throw;
                }
				_runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
				_runWaitForm.CloseWaitForm(200);
				_runWaitForm.Dispose();

                DialogResult _ans = DialogResult.None;
				// The dialog result comes back through _ans; only OK with a non-empty account
				// number changes the text, so a cancelled search keeps what was typed.
				string kp = F5_search.search_of_accounts(dt_Accounts, c.Text, ref _ans, "KontoNr");
				if (_ans == DialogResult.OK)
				{
					if (kp != "")
						c.Text = kp;
				}
			}
		}

        /// <summary>
        /// Defines the two columns that LoadCsvFilesToListView fills: the file name as the item
        /// text and the size as its first sub-item.
        /// </summary>
        private void SetupListViewFallback()
        {
            LVFiles.View = View.Details;
            LVFiles.FullRowSelect = true;
            LVFiles.CheckBoxes = true;
            LVFiles.Columns.Clear();
            LVFiles.Columns.Add("Filnavn", 165);
            LVFiles.Columns.Add("KB", 50);
        }

        /// <summary>
        /// Lists only the .csv files directly in the folder, without subfolders; Directory.GetFiles
        /// throws if the folder does not exist, and the list is cleared before that call.
        /// </summary>
        private void LoadCsvFilesToListView(string folder)
        {
            LVFiles.Items.Clear();
            string[] files = Directory.GetFiles(folder, "*.csv");

            foreach (var file in files)
            {
                FileInfo fi = new FileInfo(file);

                ListViewItem item = new ListViewItem(fi.Name);
                // The size uses integer division, so 1500 bytes shows as 1 and 800 bytes as 0.
                item.SubItems.Add((fi.Length / 1024).ToString("N0"));
                item.Tag = file; // full path

                LVFiles.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds AllLineData and AllCashRegisterData from the checked files only when the folder
        /// text is non-empty and exists; otherwise both lists keep their previous contents.
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                if (TbxImportFolder.Text != "" && Directory.Exists(TbxImportFolder.Text))
                {
                    AllLineData = new List<TransaktionEntry>();
                    AllCashRegisterData = new List<CashRegisterData>();

                    foreach (ListViewItem item in LVFiles.Items)
                    {
                        // Unchecked files are skipped, so the user's checkboxes decide what is
                        // imported.
                        if (!item.Checked) continue;
                        // Tag holds the full path stored by LoadCsvFilesToListView, and the item
                        // text passed along is the bare file name.
                        string filePath = item.Tag.ToString();
                        // one row in listview = one file
                        List<CashRegisterData> data = ReadWeightFile(filePath, item.Text);
                        AllCashRegisterData.AddRange(data);

                        foreach (var item_data in data)
                        {
                            // Sorting by LineType, then GroupNo, then FieldId happens per cash
                            // register record, so lines are grouped within each record while
                            // records and files keep list view order.
                            var items = item_data.Transaktioner
                                        .OrderBy(ob => ob.LineType)
                                        .ThenBy(ob => ob.GroupNo)
                                        .ThenBy(ob => ob.FieldId)
                                        .ToList();

                            AllLineData.AddRange(items);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and stops the loop, leaving the lists with whatever was
                // added before it.
                Log_files.DebugErrorDialoge("", ex);
            }
        }

        /// <summary>
        /// Starts from set_insert_default, fills account, text, amount, date and entry number,
        /// derives the VAT code and currency rate from the cached tables, computes recording
        /// amounts, numbers the line, gives it a new GUID and adds it to Insert_Items; an exception
        /// inside is logged and the line is returned without being added.
        /// </summary>
        private LedgerJournal_Line BuildLine(string CashRegister, int Account, string LineText, DateTime RegDate, int EntryNo, decimal Amount)
        {
            LedgerJournal_Line insertLine = new LedgerJournal_Line();
            string str_vat;
            string val_str;
            decimal dc;

            try
            {
                try
                {
                    #region Nye[...] felter til kladden [Ledger_journal]
                    insertLine = set_insert_default();
                    #endregion

                    try
                    {
                        #region Nye[...] felter til kladden [Ledger_journal]
                        // An account of 0 or less gives an empty account number, which matches no
                        // account row, so the VAT and currency lookups below find nothing.
                        insertLine.DKontoNr = Account > 0 ? Account.ToString() : "";
                        insertLine.Mkonto = "";
                        // The text is the line text, the cash register in brackets and the date as
                        // day, month and four-digit year separated by literal dots.
                        insertLine.Tekst = LineText + " (" + CashRegister + ") " + RegDate.ToString("dd.MM.yyyy");
                        insertLine.Belob = Amount;
                        insertLine.Dato = RegDate;
                        insertLine.BilagsNr = EntryNo; // same as EntryNo
                        #endregion

                        #region Momsdel der opdateres på kladde-linjen, HArdcode parameter ID1 til standard salgs moms
                        // Takes the VAT code of the first account row with this number, or null
                        // when no row matches.
                        str_vat = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Momskode")).FirstOrDefault();
                        // Any code other than "Ingen" is cut to its first letter in upper case, so
                        // "salg" becomes "S"; "Ingen" becomes empty and null stays null.
                        if (!string.IsNullOrEmpty(str_vat) && str_vat != "Ingen")
                            str_vat = str_vat.Substring(0, 1).ToUpper();
                        if (str_vat == "Ingen")
                            str_vat = "";
                        insertLine.MomsKode = str_vat;
                        insertLine.tax_code = get_line_TAX_code("Finans", insertLine.DKontoNr);
                        decimal VatRate = 0;
                        if (insertLine.Belob != 0)
                        {
                            // The rate comes from the VAT code set as
                            // finance_settings.default_sales_vat; a missing entry or an
                            // unparseable rate leaves VatRate at 0.
                            tax_code tk = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_sales_vat).FirstOrDefault();
                            if (tk != null)
                                decimal.TryParse(Convert.ToString(tk.vat_rate), out VatRate);

                            insertLine.Belob = insertLine.Belob;
                        }

                        #region Valuta
                        // Valuta on each line, try get from table
                        val_str = dt_Accounts.AsEnumerable().Where(p => p.Field<string>("KontoNr") == insertLine.DKontoNr).Select(p => p.Field<string>("Valuta")).FirstOrDefault();
                        // The line's currency is only replaced when the account row has one,
                        // otherwise the value from set_insert_default stays.
                        if (!String.IsNullOrEmpty(val_str))
                            insertLine.Valuta = val_str;
                        // Looked up before the recording-amount block below, so that block sees
                        // this currency's rate. An unknown currency gives a rate of 0, since
                        // FirstOrDefault on a decimal yields 0.
                        dc = dt_Currentcy.AsEnumerable().Where(p => p.Field<string>("Valuta") == insertLine.Valuta).Select(p => p.Field<decimal>("Kurs")).FirstOrDefault();
                        insertLine.Kurs = dc;
                        #endregion

                        // A rate of 100 means the recording amounts equal Belob and Netto; any
                        // other rate scales Belob, so Belob 200 at rate 745 gives BelobRV 1490,
                        // and an unknown currency with rate 0 gives BelobRV 0.
                        if (insertLine.Kurs == 100)
                        {
                            #region Recording amount
                            insertLine.BelobRV = insertLine.Belob;
                            insertLine.NettoRV = insertLine.Netto;
                            #endregion
                        }
                        else
                        {
                            #region Recording amount
                            // Moms is set to 0 in this branch, and NettoRV is set equal to
                            // BelobRV.
                            insertLine.Moms = 0;
                            insertLine.BelobRV = insertLine.Belob * (insertLine.Kurs / 100);
                            insertLine.NettoRV = insertLine.BelobRV;
                            #endregion
                        }

                        insertLine.due_date = update_due_date(insertLine);
                        // Post-increment gives the line the current LineNo and then advances the
                        // shared counter, so successive calls number lines one after another.
                        insertLine.line_no = LineNo++;

                        // A date left at DateTime.MinValue is replaced with today's date without
                        // time.
                        if (insertLine.Dato == DateTime.MinValue)
                            insertLine.Dato = DateTime.Now.Date;

                        // Each line gets a fresh GUID string in unique_guid_line.
                        Guid newGuid = Guid.NewGuid();
                        string guidString = newGuid.ToString();
                        insertLine.unique_guid_line = guidString;

                        // The same object is both added to Insert_Items and returned.
                        Insert_Items.Add(insertLine);

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Log_files.DebugErrorDialoge("", ex);
                    }

                }

                catch (Exception ec)
                {
                    // This handler only runs when an exception escapes the inner block, and it
                    // then returns an empty line that was not added to Insert_Items.
                    insertLine = new LedgerJournal_Line();
                }
            }
            finally { }
            return insertLine;
        }
    }
}
