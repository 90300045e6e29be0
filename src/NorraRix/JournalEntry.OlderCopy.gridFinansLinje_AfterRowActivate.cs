/*
 * Runs the journal-line grid of the JournalEntry form. Activating a row fills the side text boxes
 * with that row's VAT rate, amounts and account names. Finishing an edit validates the row, fills
 * in defaults and writes that one row to the database through a copy of the KasseKladde table with
 * the BelobDebit and BelobKredit columns removed. A drag and drop renumbers line_no for every grid
 * row, saves each one and rebinds the grid from a fresh read. Deleting removes the line in the
 * database first and only then from the grid. The handlers share _dsKasseKladde, _bsKladdeLinjer
 * and _dtUdligningerThisLine, and the save paths rely on a row's index in the live KasseKladde
 * table being the same index in the copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ToolLib;
using Z.BulkOperations;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.Interfaces.ILedgerJournal;
using Landaro.DataLayer.RepositoryPattern;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Reports;
using Landaro.Utilities;
using NorraRix;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using NorraRix.Functions;
using Landaro.Utilities.Enities;
using NorraRix.Functions.Callbacks;
using Infragistics.Win.Printing;
using SplashScreen;
using System.Data;
using System.Linq;
using System.Dynamic;
using MenuToolLib;


namespace NorraRix
{
    public partial class JournalEntry : Form
    {
        #region Administration Grid

        /// <summary>
        /// Runs each time a row becomes active and reads only grid.ActiveRow. It clears the
        /// account-name boxes and the per-cell value lists first, so nothing left from the
        /// previously active row survives, and then fills them again from the new row.
        /// </summary>
        private void gridFinansLinje_AfterRowActivate(object sender, EventArgs e)
        {
            // The template add row is not validated here because it holds no saved line yet.
            // Existing rows are validated on activation as well as after an update.
            if (!grid.ActiveRow.IsAddRow)
                validate_row_data(grid.ActiveRow);

            // The udligninger tool is switched off on every activation. Of the account types
            // handled below, only the Debitor and Kreditor cases call get_udligninger_pr_line for
            // the row.
            if(ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled == true)
                ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;

            tbDkontoNavn.Text = "";
            tbMkontoNavn.Text = "";

            // Setting the cell-level ValueList to null on these six cells removes any list
            // attached to this particular cell, so the cell falls back to its column's list.
            grid.ActiveRow.Cells["DKontoNr"].ValueList = null;
            grid.ActiveRow.Cells["MKonto"].ValueList   = null;
            grid.ActiveRow.Cells["Tekst"].ValueList    = null;
            grid.ActiveRow.Cells["proj_hvd_id"].ValueList   = null;
            grid.ActiveRow.Cells["art_id"].ValueList   = null;
            grid.ActiveRow.Cells["employee_id"].ValueList   = null;

            // load_cb_art is called after art_id's ValueList is cleared, so any list it sets for
            // this row is not wiped by the line above.
            load_cb_art(grid.ActiveRow);

            #region Update MomsPct and Netto

            // Every value starts at zero, so a row without a usable tax code shows a rate of 0.00.
            int _TaxNr = 0;
            decimal _MomsProcent = 0, _Netto = 0, _Moms = 0;
            object objTax = grid.ActiveRow.Cells["tax_code"].Value;

            // TryParse leaves _TaxNr at 0 when tax_code is null or not numeric. For example, "25"
            // gives 25, while null becomes "" through Convert.ToString and gives 0.
            int.TryParse((Convert.ToString(objTax)), out _TaxNr);

            // An empty currency box gets the standard currency and a rate of 100.00, the same pair
            // the update handler writes for a row with no Valuta.
            if (string.IsNullOrEmpty(cbValuta.Text))
            {
                cbValuta.Text = GlobalVar.ActiveStdValuta;
                tbKurs.Value = 100.00M;
            }

            // The displayed VAT rate comes from the tax code lookup, not from the row's Moms cell.
            // A null result leaves _MomsProcent at 0.
            tax_code_class.tax_code_data _tax_data = Landaro.Functions.GlobalFunctionsFunc.GetTaxCodeData(_TaxNr, true, false);

            if(_tax_data != null)
                decimal.TryParse((Convert.ToString(_tax_data.vat_rate)), out _MomsProcent);


            #region Henter modkonto

            string _mkontoNr = "";
            // The counter account is read as text so that an empty value can decide below whether
            // the counter-account net shows zero.
            if (grid.ActiveRow.Cells["Mkonto"].Value != null)
                _mkontoNr = grid.ActiveRow.Cells["Mkonto"].Value.ToString();

            #endregion

            // The try and the catch write the same four boxes. The catch covers a null or
            // non-numeric Netto or Moms cell, where Value.ToString() or Convert.ToDecimal throws,
            // and shows zero amounts instead.
            try
            {
                _Netto = Convert.ToDecimal(grid.ActiveRow.Cells["Netto"].Value.ToString());
                _Moms = Convert.ToDecimal(grid.ActiveRow.Cells["Moms"].Value.ToString());

                // The text comes from ToString("#,##0.00"). Because the argument is already a
                // string, "{0:F2}" passes it through unchanged, so 1234.5 shows as 1,234.50 with
                // the current culture's separators.
                tbMomsBelob.Text        = String.Format("{0:F2}", _Moms.ToString("#,##0.00"));
                tbMomsProcent.Text      = String.Format("{0:F2}", _MomsProcent.ToString("#,##0.00"));
                tbNettoBelob.Text       = String.Format("{0:F2}", _Netto.ToString("#,##0.00"));

                // The counter-account net is the negated gross of the line: Netto 100 and Moms 25
                // give -125.00. With no Mkonto it shows 0.00.
                if(string.IsNullOrEmpty(_mkontoNr))
                    tbNettoBelob_modkonto.Text = String.Format("{0:F2}", (0).ToString("#,##0.00"));
                else
                    tbNettoBelob_modkonto.Text = String.Format("{0:F2}", ((_Netto * -1) + (_Moms * -1)).ToString("#,##0.00"));

            }
            catch
            {
                // Only the amounts are zeroed here. _MomsProcent keeps the rate from the tax code
                // lookup.
                _Netto = 0;
                _Moms = 0;

                tbMomsBelob.Text        = String.Format("{0:F2}", _Moms.ToString("#,##0.00"));
                tbMomsProcent.Text      = String.Format("{0:F2}", _MomsProcent.ToString("#,##0.00"));
                tbNettoBelob.Text       = String.Format("{0:F2}", _Netto.ToString("#,##0.00"));

                if(string.IsNullOrEmpty(_mkontoNr))
                    tbNettoBelob_modkonto.Text = String.Format("{0:F2}", (0).ToString("#,##0.00"));
                else
                    tbNettoBelob_modkonto.Text = String.Format("{0:F2}", ((_Netto * -1) + (_Moms * -1)).ToString("#,##0.00"));
            }

            #endregion

            string _dType = "";
            if (grid.ActiveRow.Cells["DType"].Value != null)
                _dType = grid.ActiveRow.Cells["DType"].Value.ToString();

            string _konto = "";
            if (grid.ActiveRow.Cells["DKontoNr"].Value != null)
                _konto = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();

            // The account name is looked up only when both DType and DKontoNr have text. A DType
            // other than the four cases leaves tbDkontoNavn empty, as it was cleared above.
            if (_dType != "" && _konto != "")
            {
                #region Henter navn på valgt konto

                switch (grid.ActiveRow.Cells["DType"].Value.ToString())
                {
                    case "Finans":
                        string txt = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();

                        // GetFinanskontoNavn takes the number by ref. Since txt is a local
                        // variable, anything the method assigns to it does not reach the cell.
                        tbDkontoNavn.Text = GetFinanskontoNavn(ref txt);
                        break;
                    case "Debitor":
                        string debVal = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                        string debKonNr = "";

                        // debKonNr receives the second by-ref result, which this handler does not
                        // use.
                        tbDkontoNavn.Text = GetDebitorNavn(ref debVal, ref debKonNr);

                        get_udligninger_pr_line(grid.ActiveRow);

                        break;
                    case "Kreditor":
                        string credVal = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                        string credKonNr = "";

                        tbDkontoNavn.Text = GetKreditorNavn(ref credVal, ref credKonNr);

                        get_udligninger_pr_line(grid.ActiveRow);
                        break;
                    case "Medlem":
                        string memVal = "";
                        tbDkontoNavn.Text = GetMedlemNavn(grid.ActiveRow.Cells["DKontoNr"].Value.ToString(), ref memVal);
                        break;
                }
                #endregion
            }

            // On the add row with an empty MKonto, MType and MKonto are prefilled from
            // kk_settings. A null MKonto skips this, because the outer check guards the ToString
            // call.
            if(grid.ActiveRow.Cells["MKonto"].Value != null)
                if(string.IsNullOrEmpty(grid.ActiveRow.Cells["MKonto"].Value.ToString()) && grid.ActiveRow.IsAddRow)
                {
                    set_cell_value(grid.ActiveRow.Cells["MType"]    , kk_settings.MType , typeof(string));
                    set_cell_value(grid.ActiveRow.Cells["MKonto"]   , kk_settings.MKonto, typeof(string));
                }

            #region Finder navn på Modkonto

            // This lookup runs after the prefill, so a newly defaulted counter account has its
            // name shown at once. The counter account is always looked up as a Finans account,
            // which matches the MType of "Finans" that the update handler writes whenever Mkonto
            // is not empty.
            if(grid.ActiveRow.Cells["MKonto"].Value != null)
            {
                string txt = grid.ActiveRow.Cells["MKonto"].Value.ToString();
                tbMkontoNavn.Text = GetFinanskontoNavn(ref txt);
            }

            #endregion
        }

        /// <summary>
        /// Saves one edited row. popup_udligning is cleared on every call, and nothing is written
        /// unless row_update is true. The dataset's change state then decides between saving and
        /// cancelling.
        /// </summary>
        private void gridFinansLinje_AfterRowUpdate(object sender, RowEventArgs e)
        {
            popup_udligning = false;

            UltraGridRow row = e.Row;

            if(row_update == true)
            {
                #region Update row

                using (var db = new db_conn(this.Name))
                {
                    // HasChanges checks the whole _dsKasseKladde, so an Added or Modified row
                    // anywhere in the dataset, not only in this row, leads into the save branch.
                    bool isAdded    = (_dsKasseKladde.HasChanges(System.Data.DataRowState.Added)    == true) ? true : false;
                    bool isDeleted  = (_dsKasseKladde.HasChanges(System.Data.DataRowState.Deleted)  == true) ? true : false;
                    bool isDetached = (_dsKasseKladde.HasChanges(System.Data.DataRowState.Detached) == true) ? true : false;
                    bool isModified = (_dsKasseKladde.HasChanges(System.Data.DataRowState.Modified) == true) ? true : false;
                    bool isNormal   = (_dsKasseKladde.HasChanges(System.Data.DataRowState.Unchanged)== true) ? true : false;
                    bool HasChanges = (_dsKasseKladde.HasChanges()                                  == true) ? true : false;

                    if (isAdded == true || isModified == true)
                    {
                        // Validation runs before defaults are filled in, and again at the end
                        // after either the save or the cancel.
                        validate_row_data(row);

                        #region Gem linje i database

                        // id stays -1 when the cell is null or not numeric, which sends the row
                        // into the insert branch, because only an id greater than 0 updates.
                        Int32 id = -1;

                        if (row.Cells["id"].Value != null)
                            Int32.TryParse(row.Cells["id"].Value.ToString(), out id);

                        Int32 line_no = 0;

                        if (row.Cells["line_no"].Value != null)
                            Int32.TryParse((row.Cells["line_no"].Value.ToString()), out line_no);

                        // A missing or zero line_no becomes the grid Index. A new row at grid index 5
                        // gets line_no 5.
                        if (row.Cells["line_no"].Value == null || line_no == 0)
                            set_cell_value(row.Cells["line_no"], (row.Index).ToString(), typeof(int));

                        #region Moms beregning

                        decimal row_Moms_procent = 0, row_Moms_value = 0, row_Netto = 0, Belob = 0;

                        // Belob is parsed only when the cell's text is not empty, and tjekBelob
                        // returns its result through the ref parameter.
                        if (row.Cells["Belob"].Text != "")
                        {
                            #region Overfører vekslet beløb til primær Nr

                            tjekBelob(row.Cells["Belob"].Value.ToString(),ref Belob);

                            #endregion
                        }

                        // CalcTax runs only when the row has a tax code. It receives the row and
                        // hands back the percent, the VAT value and the net through ref.
                        if (row.Cells["tax_code"].Value != null)
                            CalcTax(ref row_Moms_procent, ref row_Moms_value, ref row_Netto, row);

                        #endregion

                        // i is the index of the binding source's current item in the KasseKladde
                        // table. The copy made below keeps the same row order, so i points at the
                        // same line in the copy passed to the database call. This requires the
                        // current item to be the row that was just updated.
                        DataRow thisRow = ((DataRowView)_bsKladdeLinjer.Current).Row;
                        int i = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(thisRow);
                        int rowHandle = _bsKladdeLinjer.Position;

                        #region Check for empty values

                        // MType follows Mkonto: an empty Mkonto clears MType, and any other value,
                        // including null, sets it to "Finans".
                        if (row.Cells["Mkonto"].Value != null && string.IsNullOrEmpty(row.Cells["Mkonto"].Value.ToString()))
                        {
                            set_cell_value(row.Cells["MType"]               , "", typeof(string));
                        }
                        else
                            set_cell_value(row.Cells["MType"] , "Finans", typeof(string));

                        // Company and KladdeId are overwritten on every save with the active
                        // company id and current_id, so the saved line always belongs to the open
                        // journal.
                        set_cell_value(row.Cells["Company"]                 , GlobalVar.ActiveId.ToString(), typeof(int));
                        set_cell_value(row.Cells["KladdeId"]                , current_id.ToString(), typeof(int));

                        // An empty Belob becomes 0, an empty due_date gets update_due_date of the
                        // active row, and a null or DBNull Dim becomes an empty string.
                        if (row.Cells["Belob"].Value != null && string.IsNullOrEmpty(row.Cells["Belob"].Value.ToString()))
                            set_cell_value(row.Cells["Belob"]               , "0", typeof(decimal));

                        if (row.Cells["due_date"].Value != null && string.IsNullOrEmpty(row.Cells["due_date"].Value.ToString()))
                            set_cell_value(row.Cells["due_date"]            , update_due_date(grid.ActiveRow).ToString(), typeof(DateTime));

                        if (row.Cells["Dim"].Value == null || row.Cells["Dim"].Value == DBNull.Value)
                            set_cell_value(row.Cells["Dim"]                 , "", typeof(string));

                        decimal _kurs = new decimal(0);

                        string _valuta = row.Cells["Valuta"].Value.ToString();

                        decimal.TryParse(row.Cells["Kurs"].Value.ToString(), out _kurs);

                        // A null or empty Valuta gets the standard currency and rate 100 together,
                        // so the Kurs check below then finds a value and does not query the
                        // database.
                        if (row.Cells["Valuta"].Value == null || (row.Cells["Valuta"].Value != null && string.IsNullOrEmpty(row.Cells["Valuta"].Value.ToString())))
                        {
                            set_cell_value(row.Cells["Valuta"]              , GlobalVar.ActiveStdValuta, typeof(string));
                            set_cell_value(row.Cells["Kurs"]                , "100", typeof(decimal));
                        }

                        // A missing rate is taken from the database rate of the row's own
                        // currency.
                        if (row.Cells["Kurs"].Value == null || (row.Cells["Kurs"].Value != null && string.IsNullOrEmpty(row.Cells["Kurs"].Value.ToString())))
                        {
                            if (row.Cells["Valuta"].Value != null) set_cell_value(row.Cells["Kurs"], db_currency_func.get_currency_rate(row.Cells["Valuta"].Value.ToString(), db.da).ToString(), typeof(decimal));
                            else set_cell_value(row.Cells["Kurs"], "100", typeof(decimal));
                        }

                        #endregion

                        // The BelobDebit and BelobKredit columns are removed so they are not
                        // written. AcceptChanges marks every row of the copy as Unchanged, and the
                        // write helpers are then given the index i and a count of 1.
                        _dt_insert_update_to_db = new DataTable();
                        _dt_insert_update_to_db = _dsKasseKladde.Tables["KasseKladde"].Copy();

                        _dt_insert_update_to_db.Columns.Remove("BelobDebit");
                        _dt_insert_update_to_db.Columns.Remove("BelobKredit");
                        _dt_insert_update_to_db.AcceptChanges();

                        // A positive id is updated using the key column "id". Otherwise the row is
                        // inserted, and the returned id is written back into the live table so the
                        // next save of this row takes the update path.
                        if (id > 0)
                        {
                            int _result;

                            #region Normal row update
                            _result = DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, (i), 1, true, "id", db.cn);

                            #endregion
                        }
                        else
                        {
                            id = DbFunctionsAll.DoInsert_WOC(_dt_insert_update_to_db, (i), 1, true, db.cn);
                            _dsKasseKladde.Tables["KasseKladde"].Rows[i]["id"] = id;
                        }

                        #endregion

                        // AcceptChanges after the write clears the Added and Modified states, so a
                        // later AfterRowUpdate saves only if something has changed again.
                        _dsKasseKladde.AcceptChanges();

                        // Balances are refreshed only after a save, not on the cancel path.
                        UpdateBeholdninger();
                    }
                    else
                    {
                        // With no Added or Modified rows in the dataset, the edit is handed to
                        // cancel_update_addrow instead of being saved.
                        cancel_update_addrow("CancelUpdate");
                    }

                    validate_row_data(row);
                }

                #endregion
            }
        }

        /// <summary>
        /// Leaving the grid switches off the udligninger tool and makes the same
        /// cancel_update_addrow call that the update handler uses when there is nothing to save.
        /// </summary>
        private void gridFinansLinje_Leave(object sender, EventArgs e)
        {
            if(ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled == true)
                ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;

            cancel_update_addrow("CancelUpdate");
        }

        private void gridFinansLinje_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // Fanger Tax_code change, når der vælges i cb liste i grid
            switch (grid.ActiveCell.Column.Key)
            {
                // Only a tax_code selection sets mk_manuel_changed; a selection from any other
                // column's list leaves the flag as it is.
                case "tax_code":
                    mk_manuel_changed = true;
                    break;
            }
        }

        /// <summary>
        /// Clicks on the add row's buttons are ignored. The clicked row is activated and selected
        /// first, because DeleteKey_Pressed works on grid.ActiveRow and the binding source's
        /// current item, not on the clicked cell.
        /// </summary>
        private void gridFinansLinje_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsAddRow == false)
            {
                grid.Rows[e.Cell.Row.Index].Activate();
                grid.ActiveRow.Selected = true;

                switch (e.Cell.Column.Key)
                {
                    case "DeleteButton":
                        DeleteKey_Pressed();
                        break;
                }
            }
        }

        #endregion


        #region DragDrop

        /// <summary>
        /// Moves the dragged rows to the row under the drop point, stores the new order as line_no
        /// in the database and then reloads the grid.
        /// </summary>
        private void gridFinansLinje_DragDrop(object sender, DragEventArgs e)
        {
            int rowidx;
            int row_key = 0;

            // The drop point arrives in screen coordinates and is converted to grid client
            // coordinates for the hit test. GetContext walks up from the element to its row, and a
            // drop on empty space or on the template add row does nothing.
            UIElement row_elem = grid.DisplayLayout.UIElement.ElementFromPoint(grid.PointToClient(new Point(e.X, e.Y)));

            UltraGridRow droppedOnRow = row_elem.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow), true) as Infragistics.Win.UltraWinGrid.UltraGridRow;

            if (droppedOnRow != null)
            {
                if (droppedOnRow.IsTemplateAddRow == false)
                {
                    rowidx = droppedOnRow.Index;

                    // The data is the SelectedRowsCollection that SelectionDrag passes to
                    // DoDragDrop. A drag from anywhere else yields null and ends the handler.
                    SelectedRowsCollection sourceRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));

                    if (sourceRows == null)
                        return;

                    using (var db = new db_conn(this.Name))
                    {
                        foreach (UltraGridRow row in sourceRows)
                        {
                            RowMoved = true;

                            // Each source row in turn is moved to the same target index, rowidx.
                            grid.Rows.Move(row, rowidx);

                            // For every moved row, the table is copied again and every grid row's
                            // line_no in the copy is set to its grid Index and written. For
                            // example, moving the row at index 4 to index 1 gives it line_no 1 and
                            // shifts the rows from 1 to 3 to line numbers 2 to 4.
                            _dt_insert_update_to_db = new DataTable();
                            _dt_insert_update_to_db = _dsKasseKladde.Tables["KasseKladde"].Copy();

                            _dt_insert_update_to_db.Columns.Remove("BelobDebit");
                            _dt_insert_update_to_db.Columns.Remove("BelobKredit");
                            _dt_insert_update_to_db.AcceptChanges();

                            #region Gem rækkefølge i kladde linjer

                            foreach (UltraGridRow _row in grid.Rows)
                            {
                                // The grid row is mapped back through its DataRowView to its index
                                // in the live table, and the copy uses the same index. A row that
                                // is not found gives -1 and is skipped.
                                DataRow thisRow = (_row.ListObject as DataRowView).Row;
                                row_key = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(thisRow);

                                if (row_key >= 0)
                                {
                                    int _result;


                                    _dt_insert_update_to_db.Rows[row_key]["line_no"] = _row.Index;
                                    _dt_insert_update_to_db.AcceptChanges();

                                    #region Normal row update

                                    // This update matches on the three columns Id, Company and
                                    // KladdeId, unlike the single id key used in AfterRowUpdate.
                                    _result = DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, row_key, 1, true, "Id|Company|KladdeId", db.cn);

                                    #endregion
                                }

                            }
                            #endregion
                        }

                        // The wait form is shown only after all line_no writes have been made,
                        // while the grid is reloaded.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();

                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                        _runWaitForm.settext1("Opdater.. [ Visning ]..");
                        // The lines are read back ordered by line_no into a new DataSet and
                        // BindingSource. The returned table has to be named "KasseKladde", because
                        // the DataMember and every other handler look the table up by that name.
                        _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(current_id, "line_no", db.da);

                        _dsKasseKladde = new DataSet();
                        _bsKladdeLinjer = new BindingSource();

                        _dsKasseKladde.Tables.Add(_dtKladde_lin);
                        _dsKasseKladde.AcceptChanges();

                        _bsKladdeLinjer.DataSource = _dsKasseKladde;
                        _bsKladdeLinjer.DataMember = "KasseKladde";

                        grid.DataBindings.Clear();
                        grid.SetDataBinding(_bsKladdeLinjer, "");

                        // Errors while reactivating the row are swallowed, so the wait form below
                        // is still closed and disposed.
                        try
                        {
                            grid.Focus();

                            #region Reactivates row

                            // Setting _bsKladdeLinjer.Position to the active row's index keeps the
                            // binding source's current item in line with the grid, which
                            // AfterRowUpdate and DeleteKey_Pressed depend on.
                            if (grid.Rows.Count > 0)
                                if (grid.Rows.Count >= rowidx)
                                {
                                    grid.Rows[rowidx].Activate();
                                    grid.Rows[rowidx].Selected = true;

                                    _bsKladdeLinjer.Position = grid.ActiveRow.Index;
                                    ScrollRowToMiddle(grid.ActiveRow);
                                }

                            #endregion
                        }
                        catch
                        {

                        }

                        _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);

                        _runWaitForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// A Move effect is always allowed. Within 20 pixels of the top or bottom edge, the grid
        /// scrolls one line per DragOver event, so holding the pointer there keeps it scrolling.
        /// </summary>
        private void gridFinansLinje_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

            UltraGrid grid = (UltraGrid)sender;
            System.Drawing.Point p = grid.PointToClient(new Point(e.X, e.Y));

            if (p.Y < 20)
                grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (p.Y > grid.Height - 20)
                grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        /// <summary>
        /// Starts the drag with the selected rows collection, which DragDrop reads back by that
        /// exact type.
        /// </summary>
        private void gridFinansLinje_SelectionDrag(object sender, CancelEventArgs e)
        {
            grid.DoDragDrop(grid.Selected.Rows, DragDropEffects.Move);
        }

        #endregion

        // --------------------------------------------------------------------------------
        private void gridFinansLinje_CellChange(object sender, CellEventArgs e)
        {
            #region Checking SumBelobUdligning

            // Fires while an amount cell is being edited. SumBelobUdligning returns the line's
            // total of udligninger, and any positive sum stops the change unless the user answers
            // Yes.
            switch (grid.ActiveCell.Column.Key)
            {
                case "BelobDebit":
                case "BelobKredit":
                case "Belob":
                {
                    decimal _sumudligning;
                    SumBelobUdligning(out _sumudligning);

                    if (_sumudligning > 0)
                    {
                        var _udlig_dialog = DialogResult.No;

                        _udlig_dialog = MessageBox.Show("Der ligger udligninger på denne linje og derfor kan beløbet ikke ændres." + Environment.NewLine + Environment.NewLine + " Ønsker du at ophæve udligningerne på denne linje??", "Linje har udliginger!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (_udlig_dialog == DialogResult.Yes)
                        {
                            // On Yes, the marks are removed in the database using the two ids from
                            // the first row of _dtUdligningerThisLine, and the local table is
                            // cleared only if that call returns true. The edit itself then stays
                            // in the cell.
                            if (_dtUdligningerThisLine.Rows.Count > 0)
                            {
                                long _kladdeId = long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeId"].ToString());
                                long _kkkid = long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeLineId"].ToString());

                                using (var db = new db_conn(this.Name))
                                    if(db_udlign_func.delete_udligningkladde_marked_from_kladde(_kladdeId, _kkkid, db.da, db.cn)) 
                                        _dtUdligningerThisLine.Rows.Clear();

                                // Clear linie note felt..
                                lbl_line_note.Text = "";
                            }
                        }
                        else
                        {
                            // Lukker cellen uden at updatere
                            e.Cell.CancelUpdate();
                        }
                    }
                }
                    break;
            }
            #endregion
        }
        // --------------------------------------------------------------------------------


        #region MomsProcent Udregning på Grid

        private decimal GetMomsProcent(int _momsNr, string _valuta)
        {
            // Returns MomsPct from the first _dtMomsAll row that matches both Nr and Valuta. When
            // nothing matches, CopyToDataTable throws on the empty array and the empty catch
            // leaves the default of 0.
            decimal _moms=0.00M;
            DataTable _dtMomsTo = new DataTable();

            try
            {
                #region Select Rows in DataTable

                // Both values are placed inside quotes in the filter, so Nr is compared as text
                // and Valuta is inserted exactly as passed in.
                DataRow[] rows = _dtMomsAll.Select("Nr='" + _momsNr.ToString() + "' AND Valuta='" + _valuta + "'");
                _dtMomsTo = rows.CopyToDataTable();

                #endregion

                #region Reads selected valuta

                decimal.TryParse(_dtMomsTo.Rows[0]["MomsPct"].ToString(), out _moms);

                #endregion

            }
            catch
            {

            }

            return _moms;
        }

        private DataTable GetMomsFromTable(int _momsNr, string _valuta)
        {
            // Uses the same filter as GetMomsProcent but returns every matching row. With no
            // match, the result is the new DataTable created at the start, with no columns and no
            // rows.
            DataTable _dtMomsTo = new DataTable();

            try
            {
                #region Select Rows in DataTable

                DataRow[] rows = _dtMomsAll.Select("Nr='" + _momsNr.ToString() + "' AND Valuta='" + _valuta + "'");
                _dtMomsTo = rows.CopyToDataTable();

                #endregion

            }
            catch
            {

            }

            return _dtMomsTo;
        }

        #endregion


        #region Delete a row

        /// <summary>
        /// Needs an active row with a valid index and a current binding source item. remove_tmp_row
        /// runs before the current row's table index is taken.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            if (grid.ActiveRow != null && grid.ActiveRow.Index != -1 && _bsKladdeLinjer.Current != null)
            {
                remove_tmp_row();
                DataRow thisRow = ((DataRowView)_bsKladdeLinjer.Current).Row;
                int i = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(thisRow);
                // The list index is saved before the delete so the handler can choose which row to
                // activate afterwards.
                int _actual_row = grid.ActiveRow.ListIndex;

                var _dialog = DialogResult.No;

                // The longer prompt is used only when udligninger are loaded for the line. Both
                // prompts offer Yes, No and Cancel, and only Yes deletes.
                if(_dtUdligningerThisLine.Rows.Count > 0)
                _dialog = MessageBox.Show("Er du sikker?\n" +
                                            "Slet denne linje med bilag nummer: [ " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() + " ]" + "\n" + "\n" +
                                            "BEMÆRK:" + "\n" +
                                            "Afmærkede udligningslinjer, fjernes markering!",
                                            "www.landaro.dk", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                else
                    _dialog = MessageBox.Show("Er du sikker?\n" +
                                            "Slet denne linje med bilag nummer: [ " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() + " ]",
                                            "www.landaro.dk", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (_dialog == DialogResult.Yes)
                {
                    int _rowHandle = _bsKladdeLinjer.Position;
                    // The database delete comes first, and the grid row is removed only when
                    // DoDelete reports a result of 1. Delete(false) skips the grid's own
                    // confirmation prompt.
                    int _result = DbFunctionsAll.DoDelete(_dsKasseKladde.Tables["KasseKladde"], (i), "id");

                    if (_result == 1)
                    {
                        _dsKasseKladde.AcceptChanges();
                        grid.ActiveRow.Delete(false);
                        _dsKasseKladde.AcceptChanges();

                        #region Fjerner markering på udlignede linjer

                        try
                        {
                            // The marks are removed only after the line is gone. A failure is
                            // logged and reported, but the deletion stands.
                            if (_dtUdligningerThisLine.Rows.Count > 0)
                            {
                                long _kladdeId  = long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeId"].ToString());
                                long _kkkid     = long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeLineId"].ToString());

                                using (var db = new db_conn(this.Name))
                                if (db_udlign_func.delete_udligningkladde_marked_from_kladde(_kladdeId, _kkkid, db.da, db.cn)) _dtUdligningerThisLine.Rows.Clear();

                                // Clear linie note felt..
                                lbl_line_note.Text = "";
                            }
                        }
                        catch(Exception _ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry.cs DeleteKey_Pressed (#Udligninger)", _ex, "");
                            MessageBox.Show("Markering på udlignede linjer kunne ikke fjernes!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            
                        }

                        #endregion

                        #region Reaktiver række

                        try
                        {
                            // Example with 5 rows: deleting ListIndex 4, the last row, leaves 4
                            // rows, so the counts match and row 3 is activated. Deleting ListIndex
                            // 2 activates the new row 2, which is the row that followed it.
                            // Deleting ListIndex 0 activates the first row.
                            if (grid.Rows.Count > 0)
                            {
                                if (_actual_row > 0)
                                {
                                    int _rows_count = grid.Rows.Count; 
                                    
                                    if (_rows_count == _actual_row)
                                    {
                                        grid.Rows[_actual_row-1].Activate();
                                        grid.Rows[_actual_row-1].Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[_actual_row].Activate();
                                        grid.Rows[_actual_row].Selected = true;
                                    }
                                }
                                else
                                {
                                    grid.Rows[0].Activate();
                                    grid.Rows[0].Selected = true;
                                }
                            }
                            else
                            {
                                // When no rows remain, the dataset is emptied. If a cell is
                                // active, the template add row's Dato cell is selected and given
                                // last_row_date.
                                _dsKasseKladde.Clear();
                                _dsKasseKladde.AcceptChanges();

                                if (grid.ActiveCell != null)
                                {
                                    var row_date = grid.Rows.TemplateAddRow.Cells["Dato"];
                                    GridFunction.select_cell(grid, row_date, false);
                                    grid.ActiveCell.Value = last_row_date;
                                }
                            }
                        }
                        catch(Exception _ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry.cs DeleteKey_Pressed (#ActivateRow)", _ex, "");
                        }

                        #endregion

                        // Balances are refreshed only after a successful database delete.
                        UpdateBeholdninger();
                    }
                    else
                    {
                        // The grid row is still present at this point, so its BilagsNr can be
                        // shown in the failure message.
                        MessageBox.Show("Linje med bilag: [ " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() + " ] kunne ikke slettes!" + "\n" +
                                        "Prøv igen!",
                                        "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #endregion
    }
}
