/*
 * Sets up and drives the journal grid on the bank reconciliation form, which shows either ledger
 * journal lines or the rows of an import file. For ledger lines, the InitializeLayout handler and
 * the column chooser's closing event both run one layout routine. That routine hides every column,
 * then shows a fixed set in order, switched by license, master and column settings. InitializeRow
 * then fills the unbound columns of each row: debit and credit amounts split from the signed
 * amount, and the short VAT code text. Clicking the Selected cell toggles it. The file section
 * swaps the grid's layout handlers and rebinds it to the parsed file table.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using Z.BulkOperations;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.ImportDef.Forms;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;

namespace Landaro.Bank
{
    public partial class BankReconciliation : Form
    {
        // Kontoudtog
        #region kontoudtog

        // Kolonneopsatning

        private void GridJournalInitializeLayoutLedger()
        {
            #region -- Grid

            // i is the running display position. Each shown column increments it before taking its
            // slot, so Selected gets 1, Dato 2, BilagsNr 3 and so on. Blocks skipped by a
            // condition take no slot, so later columns close up. With UseDebitCredit, Debet and
            // Kredit take two slots where Beløb would take one.
            int i = 0;
            UltraGridBand band = GridJournal.DisplayLayout.Bands[0];

            // Synlighed
            for (int n = 0; n <= band.Columns.Count - 1; n++)
            {
                // Every column is first hidden, read-only and removed from the column chooser. The
                // sections below then show only the columns they name. This method runs again each
                // time the column chooser closes, so this loop also undoes any visibility the user
                // changed there.
                band.Columns[n].Hidden = true;
                GridFilter.default_filter_tr(band.Columns[n]);
                band.Columns[n].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[n].CellActivation = Activation.NoEdit;
            }

            i = i + 1;
            // Selected is added as an unbound column when the data source lacks it, so the keyed
            // lookups here and in the row and click handlers find it.
            if (!band.Columns.Exists("Selected")) band.Columns.Add("Selected");
            band.Columns["Selected"].Header.Caption = "Valgt";
            band.Columns["Selected"].Header.VisiblePosition = i;
            band.Columns["Selected"].Hidden = false;

            i = i + 1;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Header.VisiblePosition = i;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Dato"].Style = ColumnStyle.Date;
            band.Columns["Dato"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Header.VisiblePosition = i;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt bilag";
            band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = i;
            // The loop above already hid this column, and this line only hides it again. It
            // becomes visible only through the external_annex_col setting further down, but it
            // still takes a display position.
            if (!GlobalVar.MasterInfo.MasterStatus) band.Columns["Eksternt_BilagsNr"].Hidden = true;
            band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Disabled;

            // This is the one column that is offered back in the column chooser after the loop
            // excluded all of them.
            band.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            band.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";

            i = i + 1;
            band.Columns["DType"].Header.Caption = "Type";
            band.Columns["DType"].Header.VisiblePosition = i;
            band.Columns["DType"].Hidden = false;
            band.Columns["DType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DType"].DefaultCellValue = "";
            band.Columns["DType"].Nullable = Nullable.EmptyString;
            band.Columns["DType"].NullText = "";
            band.Columns["DType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DType"].Style = ColumnStyle.DropDownList;

            i = i + 1;
            band.Columns["DKontoNr"].Header.Caption = "Konto";
            band.Columns["DKontoNr"].Header.VisiblePosition = i;
            band.Columns["DKontoNr"].Hidden = false;
            band.Columns["DKontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DKontoNr"].DefaultCellValue = "";
            band.Columns["DKontoNr"].Nullable = Nullable.EmptyString;
            band.Columns["DKontoNr"].NullText = "";
            band.Columns["DKontoNr"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            band.Columns["Valuta"].Header.Caption = "Valuta.";
            band.Columns["Valuta"].Header.VisiblePosition = i;
            // Like Eksternt_BilagsNr, Valuta stays hidden from the loop and is shown only by the
            // valuta_col setting below.
            if (!GlobalVar.MasterInfo.MasterStatus) band.Columns["Valuta"].Hidden = true;
            band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Valuta"].DefaultCellValue = "";
            band.Columns["Valuta"].Nullable = Nullable.EmptyString;
            band.Columns["Valuta"].NullText = "";
            band.Columns["Valuta"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Valuta"].Style = ColumnStyle.DropDown;
            band.Columns["Valuta"].TabStop = true;

            i = i + 1;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Header.VisiblePosition = i;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Tekst"].DefaultCellValue = "";
            band.Columns["Tekst"].Nullable = Nullable.EmptyString;
            band.Columns["Tekst"].NullText = "";
            band.Columns["Tekst"].SortIndicator = SortIndicator.Disabled;

            // Dim only gets a position and becomes visible when the Dimensions license flag is
            // set.
            if (LicenseUtils.Dimensions)
            {
                i = i + 1;
                band.Columns["Dim"].Header.Caption = "Dim.";
                band.Columns["Dim"].Header.VisiblePosition = i;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Dim"].DefaultCellValue = "";
                band.Columns["Dim"].Nullable = Nullable.EmptyString;
                band.Columns["Dim"].NullText = "";
                band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Dim"].Style = ColumnStyle.DropDown;
            }

            // In debit/credit mode the signed Belob column stays hidden from the loop. Two unbound
            // decimal columns show its value instead, and InitializeRow fills them for each row.
            if (GlobalVar.UseDebitCredit)
            {
                i = i + 1;
                if (!band.Columns.Exists("BelobDebit")) band.Columns.Add("BelobDebit");
                band.Columns["BelobDebit"].Style = ColumnStyle.Default;
                band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["BelobDebit"].DataType = typeof(decimal);
                band.Columns["BelobDebit"].Hidden = false;
                band.Columns["BelobDebit"].Header.VisiblePosition = i;
                band.Columns["BelobDebit"].Header.Caption = "Debet";
                band.Columns["BelobDebit"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["BelobDebit"].Format = "#,##0.00";
                band.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["BelobDebit"].SortIndicator = SortIndicator.Disabled;
                band.Columns["BelobDebit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Nullable.Nothing lets InitializeRow clear the side that does not apply to a row,
                // and the empty NullText shows that side as blank.
                band.Columns["BelobDebit"].Nullable = Nullable.Nothing;
                band.Columns["BelobDebit"].NullText = "" ;
                i = i + 1;
                if (!band.Columns.Exists("BelobKredit")) band.Columns.Add("BelobKredit");
                band.Columns["BelobKredit"].Style = ColumnStyle.Default;
                band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["BelobKredit"].DataType = typeof(decimal);
                band.Columns["BelobKredit"].Hidden = false;
                band.Columns["BelobKredit"].Header.VisiblePosition = i;
                band.Columns["BelobKredit"].Header.Caption = "Kredit";
                band.Columns["BelobKredit"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["BelobKredit"].Format = "#,##0.00";
                band.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["BelobKredit"].SortIndicator = SortIndicator.Disabled;
                band.Columns["BelobKredit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns["BelobKredit"].Nullable = Nullable.Nothing;
                band.Columns["BelobKredit"].NullText = "";
            }
            else if (!GlobalVar.UseDebitCredit)
            {
                i = i + 1;
                band.Columns["Belob"].Header.Caption = "Beløb";
                band.Columns["Belob"].Header.VisiblePosition = i;
                band.Columns["Belob"].Hidden = false;
                band.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["Belob"].Format = "#,##0.00";
                band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Belob"].SortIndicator = SortIndicator.Disabled;
            }

            i = i + 1;
            band.Columns["post_type"].Header.Caption = "Posttype";
            band.Columns["post_type"].Header.VisiblePosition = i;
            band.Columns["post_type"].Hidden = false;
            band.Columns["post_type"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            band.Columns["post_type"].DefaultCellValue = DBNull.Value;
            band.Columns["post_type"].Nullable = Nullable.EmptyString;
            band.Columns["post_type"].NullText = "";
            band.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            band.Columns["post_type"].Style = ColumnStyle.DropDownList;

            // Skatte kode

            i = i + 1;
            // tax_code_str is unbound and holds only display text. InitializeRow derives it from
            // the numeric tax_code cell.
            if (!band.Columns.Exists("tax_code_str")) band.Columns.Add("tax_code_str");
            band.Columns["tax_code_str"].Header.Caption = "Momskode";
            band.Columns["tax_code_str"].Width = 100;
            band.Columns["tax_code_str"].Header.VisiblePosition = i;
            band.Columns["tax_code_str"].Hidden = false;
            band.Columns["tax_code_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["tax_code_str"].SortIndicator = SortIndicator.Disabled;
            band.Columns["tax_code_str"].Style = ColumnStyle.DropDownList;

            i = i + 1;
            band.Columns["Mkonto"].Header.Caption = "Modkonto";
            band.Columns["Mkonto"].Header.VisiblePosition = i;
            band.Columns["Mkonto"].Hidden = false;
            band.Columns["Mkonto"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Mkonto"].Nullable = Nullable.EmptyString;
            band.Columns["Mkonto"].NullText = "";
            band.Columns["Mkonto"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            band.Columns["Netto"].Header.Caption = "Netto";
            band.Columns["Netto"].Header.VisiblePosition = i;
            band.Columns["Netto"].Hidden = false;
            band.Columns["Netto"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Netto"].Format = "#,##0.00";
            band.Columns["Netto"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Netto"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Header.VisiblePosition = i;
            band.Columns["Moms"].Hidden = false;
            band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Moms"].Format = "#,##0.00";
            band.Columns["Moms"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Moms"].SortIndicator = SortIndicator.Disabled;

            // These settings flags run after the sections above, so they can only reveal columns,
            // including ones hidden because MasterStatus is false. They never hide a column.
            if (kk_settings.external_annex_col) band.Columns["Eksternt_BilagsNr"].Hidden = false;
            if (kk_settings.post_type_col) band.Columns["post_type"].Hidden = false;
            if (kk_settings.valuta_col) band.Columns["Valuta"].Hidden = false;
            if (kk_settings.dim_col) band.Columns["Dim"].Hidden = false;

            // This assignment replaces the DBNull default set above, so new rows start with
            // "Finance" as their post type.
            band.Columns["post_type"].DefaultCellValue = "Finance";

            #endregion

            // Sæt grid overrideindstillingerne
            ultragrid.set_grid_override_settings(gridElement: GridJournal, ignore_required: true, menu_Filter: true, menu_SortAsc: true, menu_SortDesc: true, width: 0, autofitstyle: AutoFitStyle.ExtendLastColumn, cellclickaction: CellClickAction.EditAndSelectText, rowselectornumberstyle: RowSelectorNumberStyle.VisibleIndex, fixedrowindicatationcount: 0, menuChooseColumns: true, GridNumberColorStyle: GridNumberColorStyle.RedBrackets);
            // The layout captured here, after the override settings, is later passed to the column
            // chooser as the default layout. sel_displaylayout runs after the capture, so whatever
            // it applies is not part of that default.
            df_grid_display_JournalLedger = ultragrid.get_displaylayout(gridElement: GridJournal);
            ultragrid.sel_displaylayout(GridJournal, this.Name);
        }

        /// <summary>
        /// The handler only delegates, so the same setup can be rerun when the column chooser
        /// closes.
        /// </summary>
        private void GridJournal_InitializeLayout_Ledger(object sender, InitializeLayoutEventArgs e)
        {
            GridJournalInitializeLayoutLedger();
        }

        private void GridJournal_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // kp_Belob stays 0 when the cell is null or does not parse. That puts such rows in the
            // non-negative branch, so they show Debet 0 and a blank Kredit.
            UltraGridRow row = e.Row;
            decimal kp_Belob;
            kp_Belob = 0;

            if (row.Cells["Belob"].Value != null) decimal.TryParse(row.Cells["Belob"].Value.ToString(), out kp_Belob);

            // Add and template rows are skipped, so a blank new row gets no amount split and no
            // VAT text.
            if ((!row.IsAddRow && !row.IsTemplateAddRow && !row.IsUnmodifiedTemplateAddRow))
            {
                if (GlobalVar.UseDebitCredit)
                {
                    // Example: Belob -125.50 clears Debet and writes "125.50" to Kredit. Belob 80
                    // writes "80" to Debet and clears Kredit.
                    if (kp_Belob >= 0)
                    {
                        // The Exists checks matter because these columns are added only when the
                        // layout ran in debit/credit mode.
                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobDebit")) set_cell_value(row.Cells["BelobDebit"], kp_Belob.ToString(), typeof(decimal));
                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobKredit")) set_cell_value(row.Cells["BelobKredit"], null, typeof(decimal));
                    }
                    else if (kp_Belob < 0)
                    {
                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobDebit")) set_cell_value(row.Cells["BelobDebit"], null, typeof(decimal));
                        if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("BelobKredit")) set_cell_value(row.Cells["BelobKredit"], (kp_Belob * -1).ToString(), typeof(decimal));
                    }
                }
                else
                {
                    // In single-amount mode the sign is shown by colour instead: black for zero or
                    // positive, red for negative.
                    if (kp_Belob >= 0)
                    {
                        row.Cells["Belob"].Appearance.ForeColor = Color.Black;
                    }
                    else if (kp_Belob < 0)
                    {
                        row.Cells["Belob"].Appearance.ForeColor = Color.Red;
                    }
                }

                if (GridJournal.DisplayLayout.Bands[0].Columns.Exists("tax_code_str"))
                {
                    int kp_TaxCode;
                    // A null or DBNull tax_code converts to an empty string, which parses as 0, so
                    // no lookup is done and tax_code_str keeps its current value.
                    int.TryParse(Convert.ToString (row.Cells["tax_code"].Value), out kp_TaxCode);
                    
                    if (kp_TaxCode > 0)
                    {
                        // If no VAT code has this id, FirstOrDefault yields null and
                        // set_cell_value clears the cell.
                        string dc = InMemoryLists.VatCodes().Where(w => w.id == kp_TaxCode).FirstOrDefault()?.vat_short_code;
                        set_cell_value(row.Cells["tax_code_str"], dc, typeof(string));
                    }
                }

                try
                {
                    // A failure while setting the style is logged and the row is still shown.
                    if (row.Cells.Exists("Selected")) row.Cells["Selected"].Appearance.StyleResourceName = "GridStatus 4";

                }
                catch (Exception exc)
                {
                    // The log name is the current time as text, with slashes and spaces turned
                    // into underscores and colons removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs InitializeRow (#Selected/Reconciled)", exc);
                }
            }
        }

        private void GridJournal_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // Any exception in this block, including one from reading ActiveRow, is caught
                // below and logged instead of reaching the user.
                if (GridJournal.ActiveRow.Index != -1)
                {
                    bool bol_status; 
                    // A null or non-boolean Selected value parses as false, so the first click on
                    // such a row sets it to true.
                    bool.TryParse(Convert.ToString(e.Cell.Row.Cells["Selected"].Value), out bol_status);
                    var bol_new_status = !bol_status;

                    // Only a click in the Selected column toggles anything. Clicks on other cells
                    // just end edit mode below.
                    if (e.Cell.Column.Key == "Selected")
                    {
                        LedgerJournal_Line current = (LedgerJournal_Line)this.GridJournal.BindingContext[Insert_Items].Current;
                        // The toggle is applied only when the binding context for Insert_Items has
                        // a current item.
                        if (current != null)
                        {
                            int CurrentIndex = Insert_Items.IndexOf(current);
                            e.Cell.Row.Cells["Selected"].Value = bol_new_status;
                        }
                    }

                    // Leaving edit mode after every click closes the cell editor that the
                    // EditAndSelectText click action opens.
                    GridJournal.PerformAction(UltraGridAction.ExitEditMode);
                }
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs GridJournal_ClickCell (#FULL)", exc);
            }
        }


        private void GridJournal_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Detaching before attaching means this method leaves at most one closing subscription
            // on the dialog, even if it runs more than once for the same dialog.
            e.Dialog.FormClosing -= GridJournalBeforeColumn_FormClosing;
            // The default layout captured when the layout was set up is passed in here.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_JournalLedger, GridJournal, this.Name, e, df_grid_display_JournalLedger, new Size(300, 100), false, "Kassekladde linjer");
            e.Dialog.FormClosing += GridJournalBeforeColumn_FormClosing;
        }
        private void GridJournalBeforeColumn_FormClosing(object sender, FormClosingEventArgs e)
        {
            GridJournalInitializeLayoutLedger();
        }

        /// <summary>
        /// The current and new values are compared as strings, and the cell is written only when
        /// they differ. A null cell counts as an empty string, so passing null for an empty cell
        /// still calls SetValue(null).
        /// </summary>
        private void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string current_value = "";
                if (_cell.Value != null) current_value = _cell.Value.ToString();
                if (current_value != _value)
                {
                    if (_value != null)
                    {
                        // The result of ChangeType is discarded. The call only checks that the
                        // string converts to the target type, and a failure throws into the catch
                        // below. On success the cell gets the original string.
                        Convert.ChangeType(_value, _value_type);
                        _cell.Value = _value;
                    }
                    else
                    {
                        _cell.SetValue(null, false);
                    }
                }
            }
            catch (Exception exc)
            {
                // The log entry names the column key, the value that was attempted and the target
                // type, so a failed conversion can be traced to its cell.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportLedger.cs set_cell_value (#_cell)", exc, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }
        }



        #endregion


        // File Data
        #region File Data
        private void BtnLocateFile_Click(object sender, EventArgs e)
        {
            // The dialog opens in the local folder from the FTP settings. Cancelling leaves the
            // file name box unchanged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Angiv sti og navn på import fil";
            ofd.InitialDirectory = _FtpSettings.Ftp_LocalFolder;
            ofd.FileName = "";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = ofd.FileName;
            }
        }

        private void BtnShowFile_Click(object sender, EventArgs e)
        {
            // Clearing the data source first means the rebind below raises InitializeLayout again,
            // now with the file layout handler.
            GridJournal.DataSource = null;
            GridJournal.InitializeLayout -= GridJournal_InitializeLayout_File;
            // The ledger layout and row handlers are detached because they look up ledger columns
            // such as Belob and tax_code by key. The file handler is also removed before it is
            // added, so repeated clicks leave only one subscription.
            GridJournal.InitializeLayout -= GridJournal_InitializeLayout_Ledger;
            GridJournal.InitializeRow -= GridJournal_InitializeRow;
            GridJournal.InitializeLayout += GridJournal_InitializeLayout_File;
            // BuildFileData has to fill _dtFileData before it is bound on the next line.
            BuildFileData();
            GridJournal.DataSource = _dtFileData;
            // The file grid lives on the second tab, which is enabled and selected unless it is
            // already the active tab.
            if (TcGrids.SelectedTab.Index != 1) { TcGrids.Tabs[1].Enabled = true; TcGrids.SelectedTab = TcGrids.Tabs[1]; TcGrids.ActiveTab = TcGrids.Tabs[1]; }
        }

        #endregion

        private void BtnLoadData_Click(object sender, EventArgs e)
        {
            // Loading is done entirely by LoadData, with nothing done here first.
            LoadData();
        }
    }
}
