/*
 * Builds and drives the journal grid of a bank reconciliation form.
 * GridJournalInitializeLayoutLedger hides every column, then shows and orders a fixed set, adding
 * unbound Selected, BelobDebit, BelobKredit and tax_code_str columns when they are absent. It runs
 * from the grid's InitializeLayout handler and again when the column chooser closes.
 * GridJournal_InitializeRow then fills those unbound cells from each row's Belob and tax_code
 * through set_cell_value, and the click handler toggles Selected. BtnShowFile_Click detaches the
 * ledger layout and row handlers and attaches the file layout handler before binding file data.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using System.Linq;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Data;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;

namespace Landaro.Shared_forms
{
    public partial class BankReconciliation : Form
    {
        /// <summary>
        /// The counter is raised before each shown column, so positions start at 1. Traced with
        /// debit/credit and dimensions both on: Selected 1, Dato 2, BilagsNr 3, Eksternt_BilagsNr
        /// 4, DType 5, DKontoNr 6, Valuta 7, Tekst 8, Dim 9, Debet 10, Kredit 11, post_type 12,
        /// tax_code_str 13, Mkonto 14, Netto 15, Moms 16. With both off, Belob takes 9 and Moms
        /// ends at 14.
        /// </summary>
        private void GridJournalInitializeLayoutLedger()
        {
            int _visible_cnt = 0;
            UltraGridBand _band = this.GridJournal.DisplayLayout.Bands[0];

            // Starting from a blank state is what lets this method run again: every existing
            // column is hidden, removed from the column chooser and made read-only. Later blocks
            // then re-show only the columns they name, and columns added after this loop are not
            // touched by it.
            for (int i = 0; i <= _band.Columns.Count - 1; i++)
            {
                _band.Columns[i].Hidden = true;
                GridFilter.SetGridColumnFeaturesColumn(_band.Columns[i]);
                _band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                _band.Columns[i].CellActivation = Activation.NoEdit;
            }

            _visible_cnt = _visible_cnt + 1;
            // Selected is an unbound column. The Exists check means a repeated run, such as from
            // the column chooser close handler, reuses the column added by an earlier run.
            if (!_band.Columns.Exists("Selected"))
            {
                _band.Columns.Add("Selected");
            }

            _band.Columns["Selected"].Header.Caption = "Valgt";
            _band.Columns["Selected"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["Selected"].Hidden = false;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["Dato"].Header.Caption = "Dato";
            _band.Columns["Dato"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["Dato"].Hidden = false;
            _band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            _band.Columns["Dato"].Style = ColumnStyle.DateWithoutDropDown;
            _band.Columns["Dato"].SortIndicator = SortIndicator.Descending;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["BilagsNr"].Header.Caption = "Bilag";
            _band.Columns["BilagsNr"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["BilagsNr"].Hidden = false;
            _band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["BilagsNr"].SortIndicator = SortIndicator.Descending;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt bilag";
            _band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = _visible_cnt;
            // This column is the only one the method puts back into the column chooser, so users
            // can show it from there. Its visibility at the end of this method is set by
            // kk_settings.external_annex_col.
            if (GlobalVar.MasterInfo.MasterStatus == false)
            {
                _band.Columns["Eksternt_BilagsNr"].Hidden = true;
            }
            _band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Descending;
            _band.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            _band.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["DType"].Header.Caption = "Type";
            _band.Columns["DType"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["DType"].Hidden = false;
            _band.Columns["DType"].CellAppearance.TextHAlign = HAlign.Left;
            // The empty default, Nullable.EmptyString and empty NullText together make a blank
            // cell store and show an empty string instead of a null marker; the same trio recurs
            // on the text columns below.
            _band.Columns["DType"].DefaultCellValue = "";
            _band.Columns["DType"].Nullable = Nullable.EmptyString;
            _band.Columns["DType"].NullText = "";
            _band.Columns["DType"].SortIndicator = SortIndicator.Descending;
            _band.Columns["DType"].Style = ColumnStyle.DropDownList;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["DKontoNr"].Header.Caption = "Konto";
            _band.Columns["DKontoNr"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["DKontoNr"].Hidden = false;
            _band.Columns["DKontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["DKontoNr"].DefaultCellValue = "";
            _band.Columns["DKontoNr"].Nullable = Nullable.EmptyString;
            _band.Columns["DKontoNr"].NullText = "";
            _band.Columns["DKontoNr"].SortIndicator = SortIndicator.Descending;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["Valuta"].Header.Caption = "Valuta.";
            _band.Columns["Valuta"].Header.VisiblePosition = _visible_cnt;
            // As with Eksternt_BilagsNr, the final visibility of Valuta is set by
            // kk_settings.valuta_col near the end of this method.
            if (GlobalVar.MasterInfo.MasterStatus == false)
            {
                _band.Columns["Valuta"].Hidden = true;
            }
            _band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["Valuta"].DefaultCellValue = "";
            _band.Columns["Valuta"].Nullable = Nullable.EmptyString;
            _band.Columns["Valuta"].NullText = "";
            _band.Columns["Valuta"].SortIndicator = SortIndicator.Descending;
            _band.Columns["Valuta"].Style = ColumnStyle.DropDown;
            _band.Columns["Valuta"].TabStop = true;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["Tekst"].Header.Caption = "Tekst";
            _band.Columns["Tekst"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["Tekst"].Hidden = false;
            _band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["Tekst"].DefaultCellValue = "";
            _band.Columns["Tekst"].Nullable = Nullable.EmptyString;
            _band.Columns["Tekst"].NullText = "";
            _band.Columns["Tekst"].SortIndicator = SortIndicator.Descending;

            // When the dimension license is off, no position is used, so every later column moves
            // down by one.
            if (LicenseUtils.Dimensions == true)
            {
                _visible_cnt = _visible_cnt + 1;
                _band.Columns["Dim"].Header.Caption = "Dim.";
                _band.Columns["Dim"].Header.VisiblePosition = _visible_cnt;
                _band.Columns["Dim"].Hidden = false;
                _band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["Dim"].DefaultCellValue = "";
                _band.Columns["Dim"].Nullable = Nullable.EmptyString;
                _band.Columns["Dim"].NullText = "";
                _band.Columns["Dim"].SortIndicator = SortIndicator.Descending;
                _band.Columns["Dim"].Style = ColumnStyle.DropDown;
            }

            // In debit/credit mode the single Belob column stays hidden from the loop, and its
            // value is split into two unbound decimal columns by GridJournal_InitializeRow. The
            // else branch covers the false case, so exactly one of the two layouts is applied.
            if (GlobalVar.UseDebitCredit == true)
            {
                _visible_cnt = _visible_cnt + 1;

                if (!_band.Columns.Exists("BelobDebit"))
                {
                    _band.Columns.Add("BelobDebit");
                }
                _band.Columns["BelobDebit"].Style = ColumnStyle.Default;
                _band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                _band.Columns["BelobDebit"].DataType = typeof(decimal);
                _band.Columns["BelobDebit"].Hidden = false;
                _band.Columns["BelobDebit"].Header.VisiblePosition = _visible_cnt;
                _band.Columns["BelobDebit"].Header.Caption = "Debet";
                _band.Columns["BelobDebit"].CellAppearance.TextHAlign = HAlign.Right;
                _band.Columns["BelobDebit"].Format = "#,##0.00";
                // This second CellDisplayStyle assignment replaces FullEditorDisplay set a few
                // lines earlier, so cells show formatted text such as 1,234.50.
                _band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                _band.Columns["BelobDebit"].SortIndicator = SortIndicator.Descending;
                _band.Columns["BelobDebit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Nullable.Nothing lets the opposite side of a split amount stay empty, and the
                // empty NullText shows it as a blank cell.
                _band.Columns["BelobDebit"].Nullable = Nullable.Nothing;
                _band.Columns["BelobDebit"].NullText = "";
                // A second increment is needed here because this branch places two columns, so
                // Kredit sits directly after Debet.
                _visible_cnt = _visible_cnt + 1;

                if (!_band.Columns.Exists("BelobKredit"))
                {
                    _band.Columns.Add("BelobKredit");
                }
                _band.Columns["BelobKredit"].Style = ColumnStyle.Default;
                _band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                _band.Columns["BelobKredit"].DataType = typeof(decimal);
                _band.Columns["BelobKredit"].Hidden = false;
                _band.Columns["BelobKredit"].Header.VisiblePosition = _visible_cnt;
                _band.Columns["BelobKredit"].Header.Caption = "Kredit";
                _band.Columns["BelobKredit"].CellAppearance.TextHAlign = HAlign.Right;
                _band.Columns["BelobKredit"].Format = "#,##0.00";
                _band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                _band.Columns["BelobKredit"].SortIndicator = SortIndicator.Descending;
                _band.Columns["BelobKredit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                _band.Columns["BelobKredit"].Nullable = Nullable.Nothing;
                _band.Columns["BelobKredit"].NullText = "";
            }
            else if (GlobalVar.UseDebitCredit == false)
            {
                _visible_cnt = _visible_cnt + 1;
                _band.Columns["Belob"].Header.Caption = "Beløb";
                _band.Columns["Belob"].Header.VisiblePosition = _visible_cnt;
                _band.Columns["Belob"].Hidden = false;
                _band.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
                _band.Columns["Belob"].Format = "#,##0.00";
                _band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                _band.Columns["Belob"].SortIndicator = SortIndicator.Descending;
            }

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["post_type"].Header.Caption = "Posttype";
            _band.Columns["post_type"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["post_type"].Hidden = false;
            _band.Columns["post_type"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            _band.Columns["post_type"].SortIndicator = SortIndicator.Descending;
            // This DBNull default only lasts until the end of the method, where post_type's
            // default is replaced with "Finance".
            _band.Columns["post_type"].DefaultCellValue = DBNull.Value;
            _band.Columns["post_type"].Nullable = Nullable.EmptyString;
            _band.Columns["post_type"].NullText = "";
            _band.Columns["post_type"].SortIndicator = SortIndicator.Descending;
            _band.Columns["post_type"].Style = ColumnStyle.DropDownList;

            _visible_cnt = _visible_cnt + 1;
            // tax_code_str is unbound and holds the VAT short code that GridJournal_InitializeRow
            // looks up from the row's numeric tax_code.
            if (!_band.Columns.Exists("tax_code_str"))
            {
                _band.Columns.Add("tax_code_str");
            }
            _band.Columns["tax_code_str"].Header.Caption = "Momskode";
            _band.Columns["tax_code_str"].Width = 100;
            _band.Columns["tax_code_str"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["tax_code_str"].Hidden = false;
            _band.Columns["tax_code_str"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["tax_code_str"].SortIndicator = SortIndicator.Descending;
            _band.Columns["tax_code_str"].Style = ColumnStyle.DropDownList;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["Mkonto"].Header.Caption = "Modkonto";
            _band.Columns["Mkonto"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["Mkonto"].Hidden = false;
            _band.Columns["Mkonto"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["Mkonto"].Nullable = Nullable.EmptyString;
            _band.Columns["Mkonto"].NullText = "";
            _band.Columns["Mkonto"].SortIndicator = SortIndicator.Descending;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["Netto"].Header.Caption = "Netto";
            _band.Columns["Netto"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["Netto"].Hidden = false;
            _band.Columns["Netto"].CellAppearance.TextHAlign = HAlign.Right;
            _band.Columns["Netto"].Format = "#,##0.00";
            _band.Columns["Netto"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            _band.Columns["Netto"].SortIndicator = SortIndicator.Descending;

            _visible_cnt = _visible_cnt + 1;
            _band.Columns["Moms"].Header.Caption = "Moms";
            _band.Columns["Moms"].Header.VisiblePosition = _visible_cnt;
            _band.Columns["Moms"].Hidden = false;
            _band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            _band.Columns["Moms"].Format = "#,##0.00";
            _band.Columns["Moms"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            _band.Columns["Moms"].SortIndicator = SortIndicator.Descending;

            // These user settings run after all the per-column blocks, so they can show columns
            // that the MasterStatus checks or the initial loop left hidden. Dim is read here even
            // when the dimension block above was skipped.
            if (kk_settings.external_annex_col == true) _band.Columns["Eksternt_BilagsNr"].Hidden = false;
            if (kk_settings.post_type_col == true) _band.Columns["post_type"].Hidden = false;
            if (kk_settings.valuta_col == true) _band.Columns["Valuta"].Hidden = false;
            if (kk_settings.dim_col == true) _band.Columns["Dim"].Hidden = false;

            // New rows get "Finance" as their post_type default, replacing the DBNull set in the
            // post_type block.
            _band.Columns["post_type"].DefaultCellValue = "Finance";

            // Grid-wide override settings are applied only after all columns are configured.
            ultragrid.set_grid_override_settings(this.GridJournal, true, true, true, true, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.ListIndex, 0, true, GridNumberColorStyle.NegativeReadOnlyPositiveEditable);
            // The layout just built is stored in df_grid_display_JournalLedger, which the column
            // chooser handler passes to GridColumnChooser. After that, sel_displaylayout is called
            // with the form's Name.
            df_grid_display_JournalLedger = ultragrid.get_displaylayout(this.GridJournal);
            ultragrid.sel_displaylayout(this.GridJournal, Name);
        }

        /// <summary>
        /// BtnShowFile_Click removes this handler, so the ledger layout only applies while the
        /// handler is attached.
        /// </summary>
        private void GridJournal_InitializeLayout_Ledger(object sender, InitializeLayoutEventArgs e)
        {
            GridJournalInitializeLayoutLedger();
        }

        /// <summary>
        /// Fills a row's derived cells whenever the grid initializes it. Belob is the source
        /// amount: with debit/credit on, -250.50 clears Debet and writes 250.50 to Kredit, and 0
        /// counts as debit. With debit/credit off, the sign only picks the Belob text colour, red
        /// for negative.
        /// </summary>
        private void GridJournal_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow Gr_row = e.Row;

            decimal _belob;
            _belob = 0;

            if (Gr_row.Cells["Belob"].Value != null)
            {
                // A null cell is skipped and a value that doesn't parse makes TryParse output 0,
                // so such rows are handled as a zero debit.
                decimal.TryParse(Gr_row.Cells["Belob"].Value.ToString(), out _belob);
            }

            // The add row and template rows are left alone so the blank entry row gets no derived
            // values or styling.
            if (!Gr_row.IsAddRow && !Gr_row.IsTemplateAddRow && !Gr_row.IsUnmodifiedTemplateAddRow)
            {
                if (GlobalVar.UseDebitCredit == true)
                {
                    if (_belob >= 0)
                    {
                        // The Exists checks keep this handler from indexing debit/credit cells
                        // before the layout method has added those columns.
                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobDebit"))
                        {
                            set_cell_value(Gr_row.Cells["BelobDebit"], _belob.ToString(), typeof(decimal));
                        }

                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobKredit"))
                        {
                            set_cell_value(Gr_row.Cells["BelobKredit"], null, typeof(decimal));
                        }
                    }
                    else if (_belob < 0)
                    {
                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobDebit"))
                        {
                            set_cell_value(Gr_row.Cells["BelobDebit"], null, typeof(decimal));
                        }

                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobKredit"))
                        {
                            // The amount is negated so the credit column always shows a positive
                            // figure.
                            set_cell_value(Gr_row.Cells["BelobKredit"], (_belob * -1).ToString(), typeof(decimal));
                        }
                    }
                }
                else
                {
                    if (_belob >= 0)
                    {
                        Gr_row.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (_belob < 0)
                    {
                        Gr_row.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                }

                if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("tax_code_str"))
                {
                    var kp_TaxCodeStr = "";
                    int kp_TaxCode;
                    // A tax_code that is zero or doesn't parse writes nothing, so tax_code_str
                    // keeps whatever it already held. For a positive code with no matching VAT
                    // entry, the null-conditional lookup yields null, and set_cell_value then
                    // clears the cell.
                    int.TryParse(Convert.ToString(Gr_row.Cells["tax_code"].Value), out kp_TaxCode);
                    if (kp_TaxCode > 0)
                    {
                        kp_TaxCodeStr = InMemoryLists.VatCodes().Where(w => w.id == kp_TaxCode).FirstOrDefault()?.vat_short_code;
                        set_cell_value(Gr_row.Cells["tax_code_str"], kp_TaxCodeStr, typeof(string));
                    }
                }

                try
                {
                    if (Gr_row.Cells.Exists("Selected"))
                    {
                        Gr_row.Cells["Selected"].Appearance.StyleResourceName = "GridStatus 4";
                    }
                }
                catch (Exception x)
                {
                    // The current time, with slashes, spaces and colons removed, is passed as the
                    // second argument for this log entry.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs InitializeRow (#Selected/Reconciled)", x, "");
                }
            }
        }

        /// <summary>
        /// Toggles the clicked row's Selected flag. The new value is computed on every click, but
        /// it is written only when the Selected column itself was clicked and the binding's current
        /// item exists. Any exception is logged rather than thrown.
        /// </summary>
        private void GridJournal_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                if (GridJournal.ActiveRow.Index != -1)
                {
                    bool isChecked;
                    // A null or non-boolean Selected value parses to false, so the first click on
                    // such a row sets it to true.
                    bool.TryParse(Convert.ToString(e.Cell.Row.Cells["Selected"].Value), out isChecked);
                    bool _newVal = isChecked == true ? false : true;

                    if (e.Cell.Column.Key == "Selected")
                    {
                        // The current item of Insert_Items under the grid's BindingContext is cast
                        // to LedgerJournal_Line. A null result leaves Selected unchanged.
                        LedgerJournal_Line current_ved = (LedgerJournal_Line)GridJournal.BindingContext[this.Insert_Items].Current;

                        if (current_ved != null)
                        {
                            int item_kk_index = this.Insert_Items.IndexOf(current_ved);
                            e.Cell.Row.Cells["Selected"].Value = _newVal;
                        }
                    }

                    // Any click on a row leaves the grid out of edit mode, so a toggled Selected
                    // value is not left in an open editor.
                    GridJournal.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
            }
            catch (Exception x)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs GridJournal_ClickCell (#FULL)", x, "");
            }
        }

        private void GridJournal_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Removing the handler before adding it keeps at most one subscription on the dialog,
            // even if the same dialog is shown again.
            e.Dialog.FormClosing -= new FormClosingEventHandler(GridJournalBeforeColumn_FormClosing);

            // GridColumnChooser receives both the live layout and the stored default layout
            // df_grid_display_JournalLedger, together with the form Name, a 300 by 100 size and
            // the caption shown to the user.
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display_JournalLedger, this.GridJournal, this.Name, e, this.df_grid_display_JournalLedger, new System.Drawing.Size(300, 100), false, "Kassekladde linjer");

            e.Dialog.FormClosing += new FormClosingEventHandler(GridJournalBeforeColumn_FormClosing);
        }

        /// <summary>
        /// Closing the column chooser rebuilds the whole ledger layout, which re-hides every column
        /// and ends with sel_displaylayout again.
        /// </summary>
        private void GridJournalBeforeColumn_FormClosing(object sender, FormClosingEventArgs e)
        {
            GridJournalInitializeLayoutLedger();
        }

        /// <summary>
        /// Writes a cell only when its text differs from _value, comparing string forms. For
        /// example, a cell showing "100" and a _value of "100" causes no write. A null _value never
        /// equals cell_value, which is at least "", so clearing always calls SetValue.
        /// </summary>
        private void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string cell_value = "";

                if (_cell.Value != null)
                {
                    cell_value = _cell.Value.ToString();
                }

                if (cell_value != _value)
                {
                    if (_value != null)
                    {
                        // ChangeType acts as a check: a string that can't convert to _value_type
                        // throws into the catch and nothing is written. On success, the string
                        // itself, not the converted result, is assigned.
                        var converted = System.Convert.ChangeType(_value, _value_type);
                        _cell.Value = _value;
                    }
                    else
                    {
                        _cell.SetValue(null, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log records the column key, the value and the target type, so a failed
                // conversion can be traced to its cell.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportLedger.cs set_cell_value (#_cell)", ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type?.ToString() + "");
            }
        }

        private void BtnLocateFile_Click(object sender, EventArgs e)
        {
            // The dialog opens in the FTP local folder. Only an OK result copies the chosen path
            // into tbFileName, so a cancel keeps the previous path.
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.Title = "Angiv sti og navn på import fil";
                openFileDlg.InitialDirectory = this._FtpSettings.Ftp_LocalFolder;
                openFileDlg.FileName = "";

                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    this.tbFileName.Text = openFileDlg.FileName;
                }
            }
        }

        /// <summary>
        /// The data source is cleared before the handlers are swapped, so the new binding triggers
        /// only the file layout. Removing a handler that isn't attached does nothing, so repeated
        /// clicks still leave a single file-layout subscription and no ledger row handler.
        /// </summary>
        private void BtnShowFile_Click(object sender, EventArgs e)
        {
            GridJournal.DataSource = null;
            GridJournal.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridJournal_InitializeLayout_File);
            GridJournal.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridJournal_InitializeLayout_Ledger);
            GridJournal.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridJournal_InitializeRow);
            GridJournal.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridJournal_InitializeLayout_File);

            // BuildFileData must fill _dtFileData before it is bound here.
            BuildFileData();
            GridJournal.DataSource = _dtFileData;

            // The file tab at index 1 is enabled and brought to the front, unless it is already
            // the selected tab.
            if (TcGrids.SelectedTab.Index != 1)
            {
                TcGrids.Tabs[1].Enabled = true;
                TcGrids.SelectedTab = TcGrids.Tabs[1];
                TcGrids.ActiveTab = TcGrids.Tabs[1];
            }
        }

        private void BtnLoadData_Click(object sender, EventArgs e)
        {
            LoadData();
        }

    }
}
