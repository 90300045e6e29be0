/*
 * Handles the events of the journal-line grid. Activating a row fills the side panel with the
 * row's amounts and account names. Committing a row fills in defaults and writes that one row to
 * the database. Dragging rows reorders them, stores the new line_no of every row and rebinds the
 * grid from a fresh load. The delete button removes a row after the user confirms. The handlers
 * share the DataSet _dsKasseKladde, its binding source _bsKladdeLinjer and the table
 * _dtUdligningerThisLine. They find the DataTable row through the binding source's current item,
 * so the grid's active row and the binding position must point at the same line.
 */
namespace NorraRix
{
    using Landaro.BusinessLogic.Ctrl_ledger_journal;
    using Landaro.DAL;
    using Landaro.DAL.AccountsPaymentModule_ClassLibrary;
    using Landaro.DAL.BackgroundModule_ClassLibrary;
    using Landaro.DAL.BankCreditorModule_ClassLibrary;
    using Landaro.DAL.CreditorsPaymentModule_ClassLibrary;
    using Landaro.DAL.CustomerModule_ClassLibrary;
    using Landaro.DAL.LedgerJournal_ClassLibrary;
    using Landaro.DAL.MemberModule_ClassLibrary;
    using Landaro.Functions;
    using Landaro.Reports;
    using Landaro.Utilities;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using SplashScreen;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ToolLib;

    public partial class FinansKassekladde_3_2 : Form
    {
        /// <summary>
        /// Runs each time a row becomes active. It checks the row with validate_row_data unless it
        /// is the add row, clears the name boxes and several cell lists, then fills the side text
        /// boxes from the row's Netto and Moms cells. It also looks up the names of the debit
        /// account and the MKonto account. On the add row with an empty MKonto it first fills MType
        /// and MKonto from kk_settings.
        /// </summary>
        private void gridFinansLinje_AfterRowActivate(object sender, EventArgs e)
        {
            if (!grid.ActiveRow.IsAddRow)
                validate_row_data(grid.ActiveRow);

            //Udligninger
            this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;

            //Konto Navn
            this.tbDkontoNavn.Text = "";
            this.tbMkontoNavn.Text = "";


            //Konto List
            grid.ActiveRow.Cells["DKontoNr"].ValueList = null;
            grid.ActiveRow.Cells["MKonto"].ValueList = null;

            this.grid.ActiveRow.Cells["Tekst"].ValueList = null;

            this.grid.ActiveRow.Cells["proj_hvd_id"].ValueList = null;
            this.grid.ActiveRow.Cells["art_id"].ValueList = null;
            this.grid.ActiveRow.Cells["employee_id"].ValueList = null;
            load_cb_art(grid.ActiveRow);

            decimal iProcentMoms;
            iProcentMoms = 0;
            decimal iCalcMoms;
            iCalcMoms = 0;
            decimal iNetto;
            iNetto = 0;

            // The percent is looked up only when MomsKode holds a non-empty value; otherwise
            // tbMomsProcent shows 0.00.
            if (
                grid.ActiveRow.Cells["MomsKode"].Value != null
                &&
                grid.ActiveRow.Cells["MomsKode"].Value.ToString() != ""
              )
            {
                // An empty currency box gets the standard currency and rate 100 before the lookup,
                // because the lookup filters on the text of cbValuta.
                if (string.IsNullOrEmpty(this.cbValuta.Text))
                {
                    this.cbValuta.Text = GlobalVar.ActiveStdValuta;
                    this.tbKurs.Value = 100.00m;
                }

                // The lookup uses GlobalVar.ActiveStdMomsKode and the currency text. When nothing
                // matches, GetMomsFromTable returns an empty table, Rows[0] throws, and the catch
                // leaves the percent at 0.
                _dtMoms = GetMomsFromTable(GlobalVar.ActiveStdMomsKode, this.cbValuta.Text);
                try
                {
                    iProcentMoms = (decimal)_dtMoms.Rows[0]["MomsPct"];
                }
                catch { }
            }

            string _mk = "";
            //MK
            if (grid.ActiveRow.Cells["Mkonto"].Value != null)
            {
                _mk = grid.ActiveRow.Cells["Mkonto"].Value.ToString();
            }
            // A null Netto or Moms cell throws on ToString, and a non-numeric value throws in
            // Convert; either failure lands in the catch, which shows zeros.
            try
            {
                iNetto = Convert.ToDecimal(this.grid.ActiveRow.Cells["Netto"].Value.ToString());

                iCalcMoms = Convert.ToDecimal(this.grid.ActiveRow.Cells["Moms"].Value.ToString());

                //momsbelob
                this.tbMomsBelob.Text = string.Format("{0:F2}", iCalcMoms.ToString("#,##0.00"));

                //MomsProcent
                this.tbMomsProcent.Text = string.Format("{0:F2}", iProcentMoms.ToString("#,##0.00"));

                //netto
                this.tbNettoBelob.Text = string.Format("{0:F2}", iNetto.ToString("#,##0.00"));

                //netto modkonto
                if (string.IsNullOrEmpty(_mk))
                    this.tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (0).ToString("#,##0.00"));
                else
                    this.tbNettoBelob_modkonto.Text = string.Format("{0:F2}", ((iNetto * -1) + (iCalcMoms * -1)).ToString("#,##0.00"));
            }
            catch
            {
                // Both values are reset, so a Netto parsed before a failing Moms is not shown. All
                // boxes show 0.00, and the opposite amount is also 0.00 whether or not MKonto is
                // set.
                iNetto = 0;
                iCalcMoms = 0;
                //momsbelob
                this.tbMomsBelob.Text = string.Format("{0:F2}", iCalcMoms.ToString("#,##0.00"));

                //MomsProcent
                this.tbMomsProcent.Text = string.Format("{0:F2}", iProcentMoms.ToString("#,##0.00"));

                //netto
                this.tbNettoBelob.Text = string.Format("{0:F2}", iNetto.ToString("#,##0.00"));

                //netto
                if (string.IsNullOrEmpty(_mk))
                    this.tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (0).ToString("#,##0.00"));
                else
                    this.tbNettoBelob_modkonto.Text = string.Format("{0:F2}", ((iNetto * -1) + (iCalcMoms * -1)).ToString("#,##0.00"));

            }

            //Debit finanskonto
            string _t_dkonto_d = "";
            // A name is looked up only when both DType and DKontoNr are non-empty; otherwise
            // tbDkontoNavn stays empty from the clearing above.
            if (grid.ActiveRow.Cells["DType"].Value != null)
            {
                _t_dkonto_d = grid.ActiveRow.Cells["DType"].Value.ToString();
            }

            string _nr = "";
            if (grid.ActiveRow.Cells["DKontoNr"].Value != null)
            {
                _nr = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
            }
            if (_t_dkonto_d != "" && _nr != "")
            {
                // Each case passes a local copy of the account number by ref, so anything the
                // lookup writes back never reaches the cell. A DType outside the four cases leaves
                // the name empty.
                switch (grid.ActiveRow.Cells["DType"].Value.ToString())
                {
                    case "Finans":
                        string _tmp_knr_dk = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                        this.tbDkontoNavn.Text = GetFinanskontoNavn(ref _tmp_knr_dk);
                        break;
                    case "Debitor":
                        string _tmp_knr_dd = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                        string _tmp_mo_d = "";
                        this.tbDkontoNavn.Text = GetDebitorNavn(ref _tmp_knr_dd, ref _tmp_mo_d);
                        // Only the Debitor and Kreditor cases call get_udligninger_pr_line for the
                        // active row.
                        get_udligninger_pr_line(grid.ActiveRow);
                        break;
                    case "Kreditor":
                        string _tmp_knr_dc = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                        string _tmp_mo_c = "";
                        this.tbDkontoNavn.Text = GetKreditorNavn(ref _tmp_knr_dc, ref _tmp_mo_c);
                        get_udligninger_pr_line(grid.ActiveRow);
                        break;
                    case "Medlem":
                        string _tmp_mo_c1 = "";
                        this.tbDkontoNavn.Text = GetMedlemNavn(grid.ActiveRow.Cells["DKontoNr"].Value.ToString(), ref _tmp_mo_c1);

                        break;
                }
            }

            //Sæt modkonto ved ny linje
            if (
                 grid.ActiveRow.Cells["MKonto"].Value != null &&
                 string.IsNullOrEmpty(grid.ActiveRow.Cells["MKonto"].Value.ToString()) &&
                 grid.ActiveRow.IsAddRow
               )
            {
                set_cell_value(grid.ActiveRow.Cells["MType"], kk_settings.MType, typeof(string));
                set_cell_value(grid.ActiveRow.Cells["MKonto"], kk_settings.MKonto, typeof(string));
            }

            //***************** MK **************************//
            if (grid.ActiveRow.Cells["MKonto"].Value != null)
            {
                string _tmp_knr_mk = grid.ActiveRow.Cells["MKonto"].Value.ToString();
                this.tbMkontoNavn.Text = GetFinanskontoNavn(ref _tmp_knr_mk);
            }
            //***************** MK **************************//
        }

        /// <summary>
        /// Saves one edited row to the database, and only while row_update is true. When the
        /// DataSet holds added or modified rows, it first fills missing defaults on the row and
        /// runs CalcVat. It then copies the whole KasseKladde table without the BelobDebit and
        /// BelobKredit columns and writes the row at the binding source's current index: an update
        /// when the id is positive, an insert otherwise. Without such changes it calls
        /// cancel_update_addrow. In both cases validate_row_data runs on the row at the end.
        /// </summary>
        private void gridFinansLinje_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Cleared on every row update, whether or not anything is saved.
            popup_udligning = false;
            UltraGridRow active_row = e.Row;

            if (row_update)
            {
                using (db_conn dbc_row_update = new db_conn(this.Name))
                {

                    bool hasChanges = this._dsKasseKladde.HasChanges(System.Data.DataRowState.Added);
                    bool hasChanges_1 = this._dsKasseKladde.HasChanges(System.Data.DataRowState.Deleted);
                    bool hasChanges_2 = this._dsKasseKladde.HasChanges(System.Data.DataRowState.Detached);
                    bool hasChanges_3 = this._dsKasseKladde.HasChanges(System.Data.DataRowState.Modified);
                    bool hasChanges_4 = this._dsKasseKladde.HasChanges(System.Data.DataRowState.Unchanged);
                    bool hasChanges_5 = this._dsKasseKladde.HasChanges();

                    // Saves when any row in the DataSet is Added or Modified, not only the row in
                    // e.Row; a DataSet whose only pending change is a deletion goes to
                    // cancel_update_addrow.
                    if (hasChanges || hasChanges_3)
                    {
                        validate_row_data(active_row);

                        // id stays -1 when the cell is null or not numeric, which sends the row to
                        // the insert branch below.
                        int id = -1;
                        if (active_row.Cells["id"].Value != null)
                            int.TryParse(active_row.Cells["id"].Value.ToString(), out id);

                        //-- LINE NO -------------

                        int line_no = 0;
                        if (active_row.Cells["line_no"].Value != null)
                            int.TryParse(active_row.Cells["line_no"].Value.ToString(), out line_no);

                        // A missing or zero line_no is set from the grid index; for
                        // example the row at index 3 gets line_no 3.
                        if (active_row.Cells["line_no"].Value == null || line_no == 0)
                            set_cell_value(active_row.Cells["line_no"], active_row.Index.ToString(), typeof(int));

                        //-- LINE NO -------------

                        //-- BELØB MOMS --------------

                        decimal _moms;
                        _moms = 0;
                        decimal _netto;
                        _netto = 0;

                        decimal _beloeb_to_moms;
                        _beloeb_to_moms = 0;
                        decimal _tmp_beloeb;
                        _tmp_beloeb = 0;

                        // tjekBelob receives the cell value and fills _tmp_beloeb by ref; when
                        // Belob shows no text, the amount passed to CalcVat stays 0.
                        if (active_row.Cells["Belob"].Text != "")
                        {
                            tjekBelob(active_row.Cells["Belob"].Value.ToString(), ref _tmp_beloeb);
                        }

                        //moms udregning
                        if (active_row.Cells["MomsKode"].Value != null)
                        {
                            // CalcVat gets the MomsKode text, the amount and the row, and returns
                            // its results through the three ref locals.
                            CalcVat(active_row.Cells["MomsKode"].Value.ToString(),
                                _tmp_beloeb,
                                ref _moms,
                                ref _netto,
                                ref _beloeb_to_moms, active_row);
                        }

                        // The DataTable row comes from the binding source's current item, not from
                        // e.Row. The save therefore depends on the binding position pointing at
                        // the row being saved. _rowindex is the index both database calls use.
                        DataRow _datarow = ((DataRowView)_bsKladdeLinjer.Current).Row;
                        int _rowindex = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_datarow);

                        int grid_rowindex = _bsKladdeLinjer.Position;

                        //-- BELØB MOMS --------------

                        //-- SET BELØB + MOMS ---

                        //****** MK ************************//

                        if (
                            active_row.Cells["Mkonto"].Value != null &&
                            string.IsNullOrEmpty(active_row.Cells["Mkonto"].Value.ToString())
                           )
                        {
                            set_cell_value(active_row.Cells["MType"], "", typeof(string));
                        }
                        else
                            set_cell_value(active_row.Cells["MType"], "Finans", typeof(string));

                        //****** MK ************************//

                        set_cell_value(active_row.Cells["Company"], GlobalVar.ActiveId.ToString(), typeof(int));
                        // Company and KladdeId are set on every save, so the written row always
                        // carries the active company and the open journal current_id.
                        set_cell_value(active_row.Cells["KladdeId"], this.current_id.ToString(), typeof(int));

                        //belob opd ved restAdd
                        if (active_row.Cells["Belob"].Value != null &&
                            string.IsNullOrEmpty(active_row.Cells["Belob"].Value.ToString()))
                            set_cell_value(active_row.Cells["Belob"], "0", typeof(decimal));

                        //due_date ved restadd
                        if (active_row.Cells["due_date"].Value != null &&
                            string.IsNullOrEmpty(active_row.Cells["due_date"].Value.ToString()))
                            set_cell_value(active_row.Cells["due_date"], update_due_date(grid.ActiveRow).ToString(), typeof(DateTime));

                        // A null or DBNull Dim becomes an empty string before the write.
                        if (active_row.Cells["Dim"].Value == null || active_row.Cells["Dim"].Value == DBNull.Value)
                            set_cell_value(active_row.Cells["Dim"], "", typeof(string));

                        //ValutaKode
                        string _tmp_ActiveStdValuta = active_row.Cells["Valuta"].Value.ToString();
                        // Starts as 0.00 with scale 2; TryParse overwrites it and yields 0 when
                        // the Kurs text does not parse.
                        decimal tmp_kurs = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(active_row.Cells["Kurs"].Value.ToString(), out tmp_kurs);


                        // An empty currency gets the standard currency with rate 100, so the Kurs
                        // check below then finds a value.
                        if (active_row.Cells["Valuta"].Value == null
                           ||
                           (active_row.Cells["Valuta"].Value != null
                            &&
                            string.IsNullOrEmpty(active_row.Cells["Valuta"].Value.ToString()))
                           )
                        {
                            set_cell_value(active_row.Cells["Valuta"], GlobalVar.ActiveStdValuta, typeof(string));
                            set_cell_value(active_row.Cells["Kurs"], "100", typeof(decimal));
                        }

                        // An empty Kurs is filled with the rate that
                        // db_currency_func.get_currency_rate returns for the row's currency on the
                        // open connection. With no currency, the rate is 100.
                        if (active_row.Cells["Kurs"].Value == null
                            ||
                            (active_row.Cells["Kurs"].Value != null
                            &&
                            string.IsNullOrEmpty(active_row.Cells["Kurs"].Value.ToString())))
                        {
                            if (active_row.Cells["Valuta"].Value != null)
                                set_cell_value(active_row.Cells["Kurs"], db_currency_func.get_currency_rate(active_row.Cells["Valuta"].Value.ToString(), dbc_row_update.da).ToString(), typeof(decimal));
                            else
                                set_cell_value(active_row.Cells["Kurs"], "100", typeof(decimal));
                        }

                        // The copy is taken after all defaults are set, so the written row
                        // contains them. Copy keeps the row order, so _rowindex still points at
                        // the same row. AcceptChanges marks every row in the copy Unchanged, and
                        // both database calls pick the row by _rowindex.
                        _dt_insert_update_to_db = new DataTable();
                        _dt_insert_update_to_db = this._dsKasseKladde.Tables["KasseKladde"].Copy();
                        _dt_insert_update_to_db.Columns.Remove("BelobDebit");
                        _dt_insert_update_to_db.Columns.Remove("BelobKredit");
                        _dt_insert_update_to_db.AcceptChanges();

                        // A positive id means the row already exists, and the update is keyed on
                        // "id". Otherwise the id returned by DoInsert_WOC is written back into the
                        // DataSet row, so the next save of this row updates it instead of
                        // inserting it again.
                        if (id > 0)
                        {
                            int _r = DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, _rowindex, 1, true, "id", dbc_row_update.cn);
                        }
                        else
                        {
                            id = DbFunctionsAll.DoInsert_WOC(_dt_insert_update_to_db, _rowindex, 1, true, dbc_row_update.cn);
                            _dsKasseKladde.Tables["KasseKladde"].Rows[_rowindex]["id"] = id;
                        }

                        // AcceptChanges clears every pending state, so the HasChanges test above
                        // finds nothing until the next edit; UpdateBeholdninger runs only after a
                        // save.
                        _dsKasseKladde.AcceptChanges();
                        //-- SET BELØB + MOMS ---
                        UpdateBeholdninger();
                    }
                    else
                        cancel_update_addrow("CancelUpdate");

                    // Runs after both the save and the cancel path, so the row is checked again in
                    // its final state.
                    validate_row_data(active_row);
                }
            }
        }

        /// <summary>
        /// Leaving the grid disables the "udligninger" tool and calls cancel_update_addrow with the
        /// same argument as the no-change branch of the row update.
        /// </summary>
        private void gridFinansLinje_Leave(object sender, EventArgs e)
        {
            //Udligninger
            this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;

            cancel_update_addrow("CancelUpdate");
        }

        /// <summary>
        /// Only the MomsKode column reacts: closing its list sets mk_manuel_changed, and every
        /// other column is ignored.
        /// </summary>
        private void gridFinansLinje_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            string _tmp_key = grid.ActiveCell.Column.Key;
            switch (_tmp_key)
            {
                case "MomsKode":
                    mk_manuel_changed = true;
                    break;
            }
        }

        /// <summary>
        /// Buttons on the add row are ignored. On any other row, the clicked row is activated and
        /// selected first, so DeleteKey_Pressed, which reads grid.ActiveRow, acts on the row that
        /// was clicked.
        /// </summary>
        private void gridFinansLinje_ClickCellButton(object sender, CellEventArgs e)
        {
            if (!e.Cell.Row.IsAddRow)
            {
                grid.Rows[e.Cell.Row.Index].Activate();
                grid.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteKey_Pressed();
            }
        }

        /// <summary>
        /// Moves each dragged row to the index of the row under the drop point and stores every
        /// row's grid index as its line_no in the database. It then reloads the journal lines
        /// ordered by line_no into a new DataSet and binding source, rebinds the grid and activates
        /// the row at the drop index. A drop outside a row or on the add row does nothing.
        /// </summary>
        private void gridFinansLinje_DragDrop(object sender, DragEventArgs e)
        {
            int insert_to_index;
            int _dsk_index = 0;

            // The screen point from the event is converted to grid client coordinates before hit
            // testing; GetContext with true also searches parent elements, so a drop on any cell
            // finds its row.
            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(this.grid.PointToClient(new Point(e.X, e.Y)));

            UltraGridRow rowDropped = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            if (null != rowDropped && !rowDropped.IsTemplateAddRow)
            {
                insert_to_index = rowDropped.Index;

                // The data is the SelectedRowsCollection passed to DoDragDrop in
                // gridFinansLinje_SelectionDrag.
                SelectedRowsCollection r = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));

                using (db_conn dbc_finans_linje = new db_conn(this.Name))
                {
                    // For each moved row the table is copied again and every grid row is written,
                    // so moving three rows in a grid of ten issues thirty updates.
                    foreach (UltraGridRow row in r)
                    {
                        // RowMoved is set before each Move.
                        RowMoved = true;
                        grid.Rows.Move(row, insert_to_index);

                        _dt_insert_update_to_db = new DataTable();
                        _dt_insert_update_to_db = this._dsKasseKladde.Tables["KasseKladde"].Copy();
                        _dt_insert_update_to_db.Columns.Remove("BelobDebit");
                        _dt_insert_update_to_db.Columns.Remove("BelobKredit");
                        _dt_insert_update_to_db.AcceptChanges();

                        foreach (UltraGridRow row_ in grid.Rows)
                        {
                            DataRow _datarow = ((DataRowView)row_.ListObject).Row;
                            _dsk_index = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_datarow);
                            if (_dsk_index >= 0)
                            {
                                // line_no becomes the row's position after the move; for example,
                                // the row now at index 2 gets line_no 2. The update key string
                                // names Id, Company and KladdeId.
                                _dt_insert_update_to_db.Rows[_dsk_index]["line_no"] = row_.Index;
                                _dt_insert_update_to_db.AcceptChanges();
                                int q = DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, _dsk_index, 1, true, "Id|Company|KladdeId", dbc_finans_linje.cn);
                            }
                        }
                    }

                    // The wait form stays open while the lines are reloaded and the grid is
                    // rebound.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);
                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    // The lines are reloaded from the database ordered by line_no, so the grid
                    // shows the stored order rather than the in-memory moves.
                    _dtKladde_lin = Landaro.DAL.db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(this.current_id, "line_no", dbc_finans_linje.da);

                    // New objects replace the previous DataSet and binding source. The loaded
                    // table must be named KasseKladde, or the DataMember set below does not
                    // resolve.
                    this._dsKasseKladde = new DataSet();
                    this._bsKladdeLinjer = new BindingSource();
                    this._dsKasseKladde.Tables.Add(_dtKladde_lin);
                    this._dsKasseKladde.AcceptChanges();

                    this._bsKladdeLinjer.DataSource = _dsKasseKladde;
                    this._bsKladdeLinjer.DataMember = "KasseKladde";
                    this.grid.DataBindings.Clear();
                    this.grid.SetDataBinding(this._bsKladdeLinjer, "");

                    // Activating the row is wrapped in an empty catch, so a failure here does not
                    // stop the wait form from closing.
                    try
                    {
                        this.grid.Focus();
                        if (grid.Rows.Count > 0)
                        {
                            if (grid.Rows.Count >= insert_to_index)
                            {
                                grid.Rows[insert_to_index].Activate();
                                grid.Rows[insert_to_index].Selected = true;
                                _bsKladdeLinjer.Position = grid.ActiveRow.Index;
                                ScrollRowToMiddle(grid.ActiveRow);
                            }
                        }
                    }
                    catch { }
                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// Always allows a move. When the pointer is within 20 pixels of the grid's top edge, the
        /// grid scrolls one line up; within 20 pixels of its Height, one line down. This lets rows
        /// be dragged past the visible area.
        /// </summary>
        private void gridFinansLinje_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Move;

            Infragistics.Win.UltraWinGrid.UltraGrid g =
                sender as Infragistics.Win.UltraWinGrid.UltraGrid;

            System.Drawing.Point pt = g.PointToClient(new Point(e.X, e.Y));

            if (pt.Y < 20)
            {
                //scroll up
                g.ActiveRowScrollRegion.Scroll(Infragistics.Win.UltraWinGrid.RowScrollAction.LineUp);
            }
            else if (pt.Y > (g.Height - 20))
            {
                //scroll down
                g.ActiveRowScrollRegion.Scroll(Infragistics.Win.UltraWinGrid.RowScrollAction.LineDown);
            }
        }
        /// <summary>
        /// Starts the drag with the selected rows as data, which gridFinansLinje_DragDrop reads
        /// back by type.
        /// </summary>
        private void gridFinansLinje_SelectionDrag(object sender, CancelEventArgs e)
        {
            grid.DoDragDrop(grid.Selected.Rows, DragDropEffects.Move);
        }
        /// <summary>
        /// Applies to edits of Belob, BelobDebit or BelobKredit. When SumBelobUdligning reports a
        /// positive total, the user must choose. Yes deletes the marked entries for the ids in
        /// _dtUdligningerThisLine and clears lbl_line_note; No undoes the cell edit. A total of
        /// zero or less lets the edit through without a question.
        /// </summary>
        private void gridFinansLinje_CellChange(object sender, CellEventArgs e)
        {
            string _tmp_key = grid.ActiveCell.Column.Key;

            switch (_tmp_key)
            {
                case "BelobDebit":
                case "BelobKredit":
                case "Belob":
                    //Udligninger
                    decimal _totalBeloeb;
                    SumBelobUdligning(out _totalBeloeb);
                    if (_totalBeloeb > 0)
                    {
                        DialogResult dialogResult = DialogResult.No;
                        dialogResult = MessageBox.Show("Der ligger udligninger på denne linje og derfor kan beløbet ikke ændres." + System.Environment.NewLine + System.Environment.NewLine + " Ønsker du at ophæve udligningerne på denne linje??", "Linje har udliginger!!",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // Both ids are read from the first row only. The table's rows are
                            // cleared only when the delete call returns true, while the label is
                            // cleared in either case.
                            if (_dtUdligningerThisLine.Rows.Count > 0)
                            {
                                using (db_conn dbc2 = new db_conn(this.Name))
                                {
                                    if (db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeId"].ToString()), long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeLineId"].ToString()), dbc2.da, dbc2.cn))
                                        _dtUdligningerThisLine.Rows.Clear();
                                }
                                lbl_line_note.Text = "";
                            }
                        }
                        else
                        {
                            e.Cell.CancelUpdate();
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Returns the MomsPct of the first row in _dtMomsAll that matches the number and currency.
        /// It returns 0.00 when nothing matches, because CopyToDataTable throws on an empty match
        /// and the empty catch keeps the default. A value that does not parse also gives 0.
        /// </summary>
        private decimal GetMomsProcent(int _momsNr, string _valuta)
        {
            decimal ret = new decimal(0, 0, 0, false, 2);
            DataTable tmp = new DataTable();
            try
            {
                DataRow[] found = _dtMomsAll.Select("Nr='" + _momsNr.ToString() + "' AND Valuta='" + _valuta + "'");
                tmp = found.CopyToDataTable<DataRow>();

                decimal.TryParse(tmp.Rows[0]["MomsPct"].ToString(), out ret);
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Uses the same filter as GetMomsProcent but returns every matching row. When nothing
        /// matches, it returns a new table with no rows and no columns, so callers must check
        /// Rows.Count before reading Rows[0].
        /// </summary>
        private DataTable GetMomsFromTable(int _momsNr, string _valuta)
        {
            DataTable ret = new DataTable();
            try
            {
                DataRow[] found = _dtMomsAll.Select("Nr='" + _momsNr.ToString() + "' AND Valuta='" + _valuta + "'");
                ret = found.CopyToDataTable<DataRow>();
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Deletes the active row after the user confirms. DoDelete removes the row in the database
        /// by its DataSet index. Only when it returns 1 does the method delete the grid row, remove
        /// the marked entries of _dtUdligningerThisLine, activate a neighbouring row and call
        /// UpdateBeholdninger. Any other result shows a message and leaves the row in place.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            if (grid.ActiveRow != null)
            {
                if (grid.ActiveRow != null && grid.ActiveRow.Index != -1 && _bsKladdeLinjer.Current != null)
                {
                    // remove_tmp_row runs before the DataRow and its index are read from the
                    // binding source.
                    remove_tmp_row();

                    DataRow _datarow = ((DataRowView)_bsKladdeLinjer.Current).Row;
                    int _rowindex = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_datarow);
                    // The list index is kept so a neighbouring row can be activated after the
                    // delete.
                    int _listindex = grid.ActiveRow.ListIndex;

                    DialogResult _msg = DialogResult.No;
                    // The question adds a note when the line has entries in
                    // _dtUdligningerThisLine. Only Yes proceeds; No and Cancel leave everything
                    // unchanged.
                    if (_dtUdligningerThisLine.Rows.Count > 0)
                        _msg = MessageBox.Show("Er du sikker?\n" + "Slet denne linje med bilag nummer: [ " +
                                                grid.ActiveRow.Cells["BilagsNr"].Value.ToString() + " ]" +
                                                "\n\nBEMÆRK:\nAfmærkede udligningslinjer, fjernes markering!", "www.vendor.example",
                                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    else
                        _msg = MessageBox.Show("Er du sikker?\n" + "Slet denne linje med bilag nummer: [ " +
                                                grid.ActiveRow.Cells["BilagsNr"].Value.ToString() + " ]", "www.vendor.example",
                                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (_msg == DialogResult.Yes)
                    {
                        int _rowindex2 = _bsKladdeLinjer.Position;

                        int i = ToolLib.DbFunctionsAll.DoDelete(_dsKasseKladde.Tables["KasseKladde"], _rowindex, "id");

                        if (i == 1)
                        {
                            // Delete(false) removes the grid row without the grid's own prompt.
                            // The second AcceptChanges commits the removal, so no Deleted row
                            // stays pending for the HasChanges tests in
                            // gridFinansLinje_AfterRowUpdate.
                            this._dsKasseKladde.AcceptChanges();
                            grid.ActiveRow.Delete(false);
                            _dsKasseKladde.AcceptChanges();

                            //Udligninger, remove if on active row
                            try
                            {
                                if (_dtUdligningerThisLine.Rows.Count > 0)
                                {
                                    using (db_conn dbc = new db_conn(this.Name))
                                    {
                                        if (db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeId"].ToString()), long.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeLineId"].ToString()), dbc.da, dbc.cn))
                                            _dtUdligningerThisLine.Rows.Clear();
                                    }
                                    lbl_line_note.Text = "";
                                }
                            }
                            catch { }

                            try
                            {
                                // Selects a neighbouring row. With five rows and the deleted row
                                // at list index 4, four rows remain, the count equals the index,
                                // and row 3 is activated. Deleting index 2 activates the row that
                                // moved up into index 2. Deleting index 0 activates row 0.
                                if (grid.Rows.Count > 0)
                                {
                                    if (_listindex > 0)
                                    {
                                        int _cnt = grid.Rows.Count();
                                        if (_cnt == _listindex)
                                        {
                                            grid.Rows[_listindex - 1].Activate();
                                            grid.Rows[_listindex - 1].Selected = true;
                                        }
                                        else
                                        {
                                            grid.Rows[_listindex].Activate();
                                            grid.Rows[_listindex].Selected = true;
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
                                    // When no rows remain, the DataSet is cleared and the add
                                    // row's Dato cell is selected and set to last_row_date, so the
                                    // next entry starts with that date.
                                    this._dsKasseKladde.Clear();
                                    this._dsKasseKladde.AcceptChanges();
                                    if (grid.ActiveCell == null)
                                    {
                                        GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"], false);
                                        grid.ActiveCell.Value = last_row_date;
                                    }
                                }


                            }
                            catch (Exception ex)
                            {
                                // Errors while selecting the next row are logged, and
                                // UpdateBeholdninger still runs afterwards.
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs DeleteKey_Pressed (#ActivateRow)", ex, "");
                            }

                            UpdateBeholdninger();

                        }
                        else
                        {
                            // Shows the BilagsNr of the active row, which is still there because
                            // DoDelete did not return 1.
                            MessageBox.Show("Linje med bilag: [ " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() + 
                                             " ] kunne ikke slettes!\nPrøv igen!", "www.vendor.example",
                                             MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
        }
    }
}
