/*
 * Handles events on a sales order form: switching the excise-tax flag on the loaded document,
 * reacting to tab switches, the side menu, collapsing the menu splitter, and leaving the zip code
 * fields. The loaded document lives in two places, _head_list[0] and row 0 of the head table, and
 * the excise handler updates both before writing the row back. TabChangedFrom is set by the
 * SelectedTabChanging handler, and SelectedTabChanged then uses it with TabChangedTo. The
 * copy_order menu action inserts a new head row, bulk-inserts the copied lines, creates stock
 * transactions for stock lines, applies them to inventory, and then reloads the form's data and
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SplashScreen;
using ToolLib;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using static Landaro.Utilities.Enities.sales_head_class;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Acts only while tab index 1 is active. When the box becomes checked and the grid has
        /// lines, it asks for confirmation, zeroes the excise amounts on every line, and
        /// recalculates lines and head totals inside a tracked transaction. It then writes head and
        /// lines back to the temp tables and rebinds gridLines. Without lines it only stores the
        /// flag. When the box becomes unchecked, it stores the flag as false and leaves existing
        /// line amounts as they are. Declining either prompt puts the checkbox back to its earlier
        /// state.
        /// </summary>
        private void rb_no_excise_tax_CheckStateChanged(object sender, EventArgs e)
        {
            // On any other tab, a change to the checkbox is not persisted at all.
            if (mcTab.ActiveTab.Index == 1)
            {
                if (rb_no_excise_tax.Checked)
                {
                    //Undlad afgift
                    if (gridLines.Rows.Count > 0)
                    {
                        // The prompt warns that the tax cannot be added back automatically; only a
                        // Yes answer continues to the recalculation.
                        if (MessageBoxLandaroUtil.Show("Information", "Fjern afgift på denne faktura\nAfgift kan ikke sættes automatisk på igen!\n\nEr du sikker?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The wait form stays open through the whole recalculation and is
                            // closed and disposed after the using block, whatever value ok ends
                            // with.
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);

                            using (db_conn conn = new db_conn(Name))
                            {
                                // The loaded document is row 0 of the head table. _head_list[0]
                                // and that row both get the flag, so the list object and the
                                // DataTable agree before DoUpdate_WOC writes row 0, keyed by the
                                // Id column.
                                int RowIndex = 0;
                                _head_list[0].no_excise_tax = true;
                                _ds_head.Tables[_head_table_name].Rows[RowIndex]["no_excise_tax"] = true;
                                _ds_head.EndInit();
                                _ds_head.AcceptChanges();
                                int id = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], RowIndex, 1, true, "Id", conn.cn);
                                if (gridLines.Rows.Count > 0)
                                {
                                    List<sales_head_data> fakhvds;
                                    // The calculation functions work on typed lists, so the
                                    // FAKHVD_TMP and FAKLIN_TMP tables are converted to lists
                                    // first. The results are later copied back to _dt_head and
                                    // written to the temp tables.
                                    fakhvds = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);
                                    List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> faklins;
                                    faklins = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables["FAKLIN_TMP"]);

                                    bool ok = true;

                                    // The per-unit and per-line excise amounts, including the RV
                                    // variants, are set to zero before recalculation, so line and
                                    // head totals come out without tax. For example, a line with
                                    // AfgiftPrLine 12.50 is recalculated with 0.00 excise.
                                    for (int i = 0; i < faklins.Count(); i++)
                                    {
                                        faklins[i].AfgiftPrEnhed = 0.00M;
                                        faklins[i].AfgiftPrEnhedRV = 0.00M;
                                        faklins[i].AfgiftPrLine = 0.00M;
                                        faklins[i].AfgiftPrLineRV = 0.00M;

                                    }

                                    if (ok)
                                    {
                                        // Steps from here on run only while ok stays true. A
                                        // failure in the line calculation, either totals call, or
                                        // any write ends in RollBackTracking instead of
                                        // CommitTransAction.
                                        SqlTracking.StartTracking();
                                        if (faklins.Count() > 0)
                                        {
                                            // Order matters: line amounts are calculated first,
                                            // and the head totals are then derived from those
                                            // lines. There are two calc_head_totals overloads: one
                                            // uses the connection and the head table, the other
                                            // uses only the lists.
                                            ok = BookingFuncs.calc_sales_lines(fakhvds, faklins, round_decimals_to: GlobalVar.round_decimals_to);
                                            // beregn totaler!
                                            if (ok)
                                                ok = BusinessLogic.BookingFuncs.calc_head_totals(conn.cn, fakhvds, faklins, _ds_head.Tables[_head_table_name]);
                                            if (ok)
                                                ok = BookingFuncs.calc_head_totals(fakhvds, faklins);

                                            // FAKHVD_TMP is written from fakhvds[0] only after the
                                            // head list has been copied into _dt_head.
                                            if (ok)
                                                if (list_converter.update_datatable_from_sales_head_list(fakhvds, _dt_head))
                                                    ok = db_salgsbilag_func.update_fakhvd_tmp(fakhvds[0]);

                                            if (ok)
                                            {
                                                // Lines are written one at a time, and the first
                                                // failed write stops the loop with ok false, which
                                                // leads to the rollback.
                                                for (int i = 0; i < faklins.Count(); i++)
                                                {
                                                    ok = db_salgsbilag_func.update_faklin_tmp(faklins[i]);
                                                    if (ok == false)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                            if (ok)
                                            {
                                                SqlTracking.CommitTransAction();

                                                if (ok)
                                                {
                                                    // The grid is rebuilt from fresh objects: DataSource
                                                    // is cleared, and the lines are read again from
                                                    // FAKLIN_TMP for the head id. A head id of 0 means
                                                    // no saved head, so the table is emptied. The
                                                    // binding finds the table only if it carries the
                                                    // name held in _line_table_name.
                                                    _bs_lines = new BindingSource();
                                                    // indlæs linjer
                                                    _ds_lines = new System.Data.DataSet();
                                                    gridLines.DataSource = null;
                                                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                                                    if (_head_list[0].id == 0)
                                                    {
                                                        _dt_lines.Rows.Clear();
                                                    }

                                                    _ds_lines.Tables.Add(_dt_lines);
                                                    _ds_lines.AcceptChanges();

                                                    _bs_lines.DataSource = _ds_lines;
                                                    _bs_lines.DataMember = _line_table_name;
                                                    gridLines.SetDataBinding(_bs_lines, "");
                                                }
                                            }
                                            else
                                                SqlTracking.RollBackTracking();
                                        }
                                    }
                                }

                            }
                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                        else
                        {
                            // The handler is detached while Checked is reset, so the reset does
                            // not re-enter this method and prompt again. It is attached again
                            // right after.
                            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                            bool set = false;
                            rb_no_excise_tax.Enabled = true;
                            rb_no_excise_tax.Checked = set;
                            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                        }
                    }
                    else
                    {
                        // With no lines there is nothing to recalculate, so the flag is stored
                        // without asking.
                        using (db_conn conn = new db_conn(Name))
                        {
                            int RowIndex = 0;
                            _head_list[0].no_excise_tax = true;
                            _ds_head.Tables[_head_table_name].Rows[RowIndex]["no_excise_tax"] = true;
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            int id = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], RowIndex, 1, true, "Id", conn.cn);
                        }
                    }
                }
                else if (!rb_no_excise_tax.Checked)
                {
                    //Sæt afgift
                    if (gridLines.Rows.Count > 0)
                    {
                        // The prompt explains that tax cannot be restored on existing lines and
                        // that those lines must be deleted and created again to get it back.
                        // Answering No re-checks the box with the handler detached.
                        if (MessageBoxLandaroUtil.Show("Information", "Afgift kan ikke sættes på eksisterende linjer,\nfor at genskabe afgift på disse linjer skal\nde slettes og oprettes igen!\n\nEr du sikker på du vil have afgift på denne faktura?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                            bool set = true;
                            rb_no_excise_tax.Enabled = true;
                            rb_no_excise_tax.Checked = set;
                            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;

                        }
                        else
                        {
                            // Only the head flag changes to false. Lines keep whatever excise
                            // amounts they had, so only lines created afterwards can get tax.
                            using (db_conn conn = new db_conn(Name))
                            {
                                int RowIndex = 0;
                                _head_list[0].no_excise_tax = false;
                                _ds_head.Tables[_head_table_name].Rows[RowIndex]["no_excise_tax"] = false;
                                _ds_head.EndInit();
                                _ds_head.AcceptChanges();
                                int id = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], RowIndex, 1, true, "Id", conn.cn);
                            }
                        }
                    }
                    else
                    {
                        // With no lines, the flag is stored as false without asking.
                        using (db_conn conn = new db_conn(Name))
                        {
                            int RowIndex = 0;
                            _head_list[0].no_excise_tax = false;
                            _ds_head.Tables[_head_table_name].Rows[RowIndex]["no_excise_tax"] = false;
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            int id = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], RowIndex, 1, true, "Id", conn.cn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the new tab index. In archive mode, moving from the list tab (0) to any other
        /// tab loads the document of the list's active row through get_date_one. It then switches
        /// the toolbar and controls between list mode and document mode.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (mcTab.SelectedTab != null)
                TabChangedTo = mcTab.SelectedTab.Index;

            // TabChangedFrom holds the index captured by mcTab_SelectedTabChanging just before the
            // switch. For example, going from 0 to 1 in archive mode loads the document, while
            // going from 1 to 2 does not.
            if (is_archive)
            {
                if (TabChangedFrom == 0 && TabChangedTo != 0)
                {
                    using (db_conn conn = new db_conn(Name))
                    {
                        if (grid_sales_order_list.ActiveRow != null)
                            if (grid_sales_order_list.ActiveRow.Index >= 0)
                            {
                                int hd_id = 0;
                                // If the id cell does not parse, TryParse leaves hd_id at 0, and
                                // the hd_id > 0 check skips loading.
                                int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out hd_id);

                                if (hd_id > 0)
                                    get_date_one(hd_id, conn.da);
                            }
                    }
                }
            }


            // On the list tab, search is enabled with the F5 shortcut, the line-update menu group
            // is hidden, and the discount percentage field is disabled. Every other tab gets the
            // reverse settings, so F5 does not trigger search there.
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
                local_menu.Groups["upd_lines"].Visible = false;
                tbBundRabatPct.Enabled = false;
            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
                local_menu.Groups["upd_lines"].Visible = true;
                tbBundRabatPct.Enabled = true;
            }
        }

        /// <summary>
        /// Runs before SelectedTabChanged and captures the index of the tab being left.
        /// </summary>
        private void mcTab_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if (mcTab.SelectedTab != null)
                TabChangedFrom = mcTab.SelectedTab.Index;
        }

        /// <summary>
        /// Collapses the menu splitter first, then dispatches on the clicked item's key; keys not
        /// listed below do nothing. Setting Collapsed can raise
        /// local_menu_splitter_CollapsedChanging, which calls remove_tmp_row(true).
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;

            switch (e.Item.Key)
            {
                // Exports the whole order list grid. Grid_export.excel returns success and fills
                // ListFileName by ref, and on success the user may open that file through
                // Process.Start.
                case("list_to_excel"):
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Eksporter til Excel", 5);
                        String ListFileName = "";
                        if (Grid_export.excel(grid_sales_order_list, ref ListFileName))
                        {
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");
                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                System.Diagnostics.Process.Start(ListFileName);
                        }
                        else
                            _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                        break;
                    }
                case("lines_to_excel"):
                {
                    // Requires an active row in gridLines, although the whole lines grid is
                    // exported, not only that row.
                    if (gridLines.ActiveRow != null)
                        if (gridLines.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Eksporter til Excel", 5);
                            String FileName = "";
                            if (Grid_export.excel(gridLines, ref FileName))
                            {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                                if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                    System.Diagnostics.Process.Start(FileName);
                            }
                            else
                                _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
                            _runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        }
                    break;
                    }
                case("upd_line_prices"):
                    {
                        // Refreshes line prices, passing update_from_customer as true.
                        upd_line_prices(update_from_customer: true);
                        break;
                    }
                case("copy_order"):
                    {
                        // Copying is allowed only from the list tab, so the source is read from
                        // the database rather than from a document loaded for editing. On any
                        // other tab a warning is shown instead.
                        if (mcTab.ActiveTab.Index == 0)
                        {
                            if ((grid_sales_order_list.ActiveRow != null) && grid_sales_order_list.ActiveRow.Index >= 0)
                            {
                                using (db_conn conn = new db_conn(Name))
                                {
                                    int hd_id = 0;
                                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out hd_id);

                                    if (hd_id > 0)
                                    {
                                        String closed_by;
                                        // Copying is refused while the source document is locked,
                                        // and closed_by supplies the name shown in the lock
                                        // message.
                                        bool closed = DBBilagFunc.is_bilag_closed_WOC(_head_table_name, hd_id, out closed_by, conn.cn);
                                        if (!closed)
                                        {
                                            CWaitFormSmall WaitForm = new CWaitFormSmall();
                                            WaitForm.Show();
                                            WaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);

                                            int id = 0;
                                            // Records whether the success path has already closed
                                            // the wait form, so the finally block does not close
                                            // it a second time.
                                            bool wait_closed = false;
                                            // The new document number is drawn from the Temp/Salg
                                            // number series before any insert is attempted.
                                            int new_BilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", da: conn.da);
                                            int BilagsType = 4; // Faktura

                                            try
                                            {
                                                #region insert fakhvd_tmp
                                                WaitForm.settext1("Fakturahoved..");

                                                // The source head is read as a DataTable, and row 0
                                                // is modified in place to become the new head.
                                                // BundRabatPct is kept for the stock transactions of
                                                // the lines.
                                                System.Data.DataTable fakhvd_tmp = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(hd_id, conn.da);
                                                int OrdreNr = 0;
                                                if (fakhvd_tmp.Rows[0]["BilagsNr"] != DBNull.Value)
                                                    int.TryParse(fakhvd_tmp.Rows[0]["BilagsNr"].ToString(), out OrdreNr);

                                                decimal BundRabatPct = 0.00M;
                                                if (fakhvd_tmp.Rows[0]["BundRabatPct"] != DBNull.Value)
                                                    decimal.TryParse(fakhvd_tmp.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);

                                                // The copy gets document type 4, the new number,
                                                // today's date for document, due and delivery dates,
                                                // and status Oprettet with status id 0. All other
                                                // columns keep the source values.
                                                fakhvd_tmp.Rows[0]["Bilagstype"] = BilagsType;
                                                fakhvd_tmp.Rows[0]["BilagsNr"] = new_BilagsNr;
                                                fakhvd_tmp.Rows[0]["BilagsDato"] = DateTime.Now;
                                                fakhvd_tmp.Rows[0]["ForfaldsDato"] = DateTime.Now;
                                                fakhvd_tmp.Rows[0]["LeveringsDato"] = DateTime.Now;
                                                fakhvd_tmp.Rows[0]["OrdreStatus"] = "Oprettet";
                                                fakhvd_tmp.Rows[0]["OrdreStatus_id"] = 0;
                                                fakhvd_tmp.AcceptChanges();

                                                // Customer, currency, exchange rate and tax code are
                                                // read once here and passed to the stock transaction
                                                // creation for every line. The (decimal) and (int)
                                                // casts unbox, so Kurs and tax_code must be stored
                                                // as exactly those types, or an InvalidCastException
                                                // is thrown.
                                                string kunde_nr = fakhvd_tmp.Rows[0]["FakKundeNr"] != DBNull.Value ? fakhvd_tmp.Rows[0]["FakKundeNr"].ToString() : "";
                                                string kunde_name = fakhvd_tmp.Rows[0]["FakKundeNavn"] != DBNull.Value ? fakhvd_tmp.Rows[0]["FakKundeNavn"].ToString() : "";
                                                string valuta = fakhvd_tmp.Rows[0]["Valuta"] != DBNull.Value ? fakhvd_tmp.Rows[0]["Valuta"].ToString() : "";
                                                decimal kurs = fakhvd_tmp.Rows[0]["Kurs"] != DBNull.Value ? (decimal)fakhvd_tmp.Rows[0]["Kurs"] : 0.00M;
                                                int tax_code = fakhvd_tmp.Rows[0]["tax_code"] != DBNull.Value ? (int)fakhvd_tmp.Rows[0]["tax_code"] : 0;

                                                // DoInsert_WOC returns the new head id, which each
                                                // copied line receives as FakHvd_id.
                                                id = ToolLib.DbFunctionsAll.DoInsert_WOC(fakhvd_tmp, 0, 1, true, conn.cn);

                                                bool ok = true;

                                                // The source lines are changed in place and then
                                                // bulk-inserted as the new document's lines, so no
                                                // separate table is built.
                                                System.Data.DataTable faklin_tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(hd_id, conn.da);
                                                int n = 0;
                                                int all = faklin_tmp.Rows.Count;
                                                foreach (System.Data.DataRow row in faklin_tmp.Rows)
                                                {
                                                    n++;
                                                    WaitForm.settext1("Opretter linje - [ Behandler Linje " + n + "/" + all + "]..");
                                                    // The line type defaults to Normal when LinieType is
                                                    // null; the stored value is unboxed as short before
                                                    // the enum cast.
                                                    _FakturaLineTypes_now = FakturaLineTypes.Normal;
                                                    if (row["LinieType"] != DBNull.Value)
                                                        _FakturaLineTypes_now = (FakturaLineTypes)(short)row["LinieType"];

                                                    // The source quantity starts the new order again.
                                                    // For example, antal 5 gives OrdreAntal, LevAntal,
                                                    // RestAntal and LevAntal_tmp of 5, while FakAntal
                                                    // and FlgseddelAntal are reset to 0.
                                                    decimal qty = row["antal"] != DBNull.Value ? (decimal)row["antal"] : 0M;

                                                    row["Bilagstype"] = BilagsType;
                                                    row["BilagsNr"] = new_BilagsNr;
                                                    row["OrdreAntal"] = qty;
                                                    row["LevAntal"] = qty;
                                                    row["RestAntal"] = qty;
                                                    row["FakAntal"] = 0;
                                                    row["FlgseddelAntal"] = 0;
                                                    row["LevAntal_tmp"] = qty;
                                                    row["FakHvd_id"] = id;

                                                    // A null stock code is treated as Lagerkoder.Ingen,
                                                    // which rules the line out of stock transactions.
                                                    Lagerkoder LagerKode = Lagerkoder.Ingen;
                                                    if (row["LagerKode"] != DBNull.Value)
                                                        LagerKode = (Lagerkoder)(int)row["LagerKode"];

                                                    // Reset for each line, so a line without stock
                                                    // transactions stores 0 in identification_id. The
                                                    // undo step relies on that 0 to skip the line.
                                                    _identification_id = (long)0;

                                                    if (ok)
                                                    {
                                                        // Only Normal lines with stock code Fisk or Sten get
                                                        // inventory transactions, created with
                                                        // update_inventory false. The stock itself is
                                                        // changed later, in one pass, by
                                                        // update_inventory_from_inven_transactions after the
                                                        // lines exist. The ref argument returns the
                                                        // transaction identification stored on the row.
                                                        if (_FakturaLineTypes_now == FakturaLineTypes.Normal && (LagerKode == Lagerkoder.Fisk || LagerKode == Lagerkoder.Sten))
                                                        {
                                                            order_processing proc = order_processing.Manual;

                                                            _identification_id = (long)0;
                                                            Functions.module_functions.create_inven_transactions_from_order_lines(row, true, proc,
                                                                BundRabatPct, ref _identification_id, kunde_nr, kunde_name, 0, valuta: valuta, kurs:kurs, tax_code:tax_code, da: conn.da, cn: conn.cn, update_inventory: false);
                                                        }
                                                    }
                                                    row["identification_id"] = _identification_id;

                                                    // A null Avance or list_price gives an empty
                                                    // ToString result, which TryParse turns into 0. The
                                                    // copied lines therefore store 0 instead of null for
                                                    // these two columns.
                                                    decimal Avance = 0;
                                                    decimal.TryParse(row["Avance"].ToString(), out Avance);
                                                    row["Avance"] = Avance;

                                                    decimal list_price = 0;
                                                    decimal.TryParse(row["list_price"].ToString(), out list_price);
                                                    row["list_price"] = list_price;
                                                }

                                                bool lines_written = false;
                                                try
                                                {
                                                    // The destination table name is taken from the line
                                                    // DataTable's name, and each column is mapped to a
                                                    // destination column of the same name. This works
                                                    // only if the DataTable's name and columns match the
                                                    // server table. lines_written is set only after
                                                    // WriteToServer returns, which tells the catch block
                                                    // whether to undo.
                                                    using (System.Data.SqlClient.SqlBulkCopy copy = new System.Data.SqlClient.SqlBulkCopy(conn.cn))
                                                    {
                                                        copy.DestinationTableName = faklin_tmp.TableName;
                                                        foreach (object column in faklin_tmp.Columns)
                                                            copy.ColumnMappings.Add(column.ToString(), column.ToString());
                                                        copy.WriteToServer(faklin_tmp);
                                                        lines_written = true;
                                                    }

                                                    // The wait form is closed before the result message
                                                    // so it does not cover the message box.
                                                    WaitForm.CloseWaitForm(10);
                                                    WaitForm.Dispose();
                                                    wait_closed = true;

                                                    // Inventory is updated from the new head's stock
                                                    // transactions on FAKLIN_TMP only after the line
                                                    // rows are in the database. A failure from here on
                                                    // reaches the catch with lines_written true, so the
                                                    // head and lines are kept.
                                                    Functions.module_functions.update_inventory_from_inven_transactions(id, "FAKLIN_TMP", conn.da);

                                                    MessageBoxLandaroUtil.Show("Information", "Dokument bliver kopieret til nyt nummer: " + new_BilagsNr,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                catch (Exception x)
                                                {
                                                    // Line insert failures are reported here, after the
                                                    // head and the stock transactions of its lines are
                                                    // removed again. The reload below still runs afterwards.
                                                    if (!lines_written)
                                                    {
                                                        // Undo runs when the bulk insert did not complete.
                                                        // It deletes the stock transactions of every line
                                                        // with a nonzero identification_id, then deletes the
                                                        // head row inserted earlier, keyed by the id column.
                                                        foreach (System.Data.DataRow line_row in faklin_tmp.Rows)
                                                            if (Convert.ToInt64(line_row["identification_id"]) != 0) db_inven_transactions_func.delete_inven_transactions_by_identification_id(Convert.ToInt64(line_row["identification_id"]), conn.da);
                                                        ToolLib.DbFunctionsAll.DoDelete_WOC(fakhvd_tmp, 0, "id", conn.cn);
                                                    }
                                                    MessageBoxLandaroUtil.Show("Fejl", "Bilaget kunne ikke kopieres, fejl i linje opdatering!\n\n" + x.Message + " " + x.Data + " " + x.InnerException,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                }
                                                #endregion
                                                // Both the document data and the order list are
                                                // reloaded, with the list index of the active row
                                                // passed to get_data_list.
                                                get_data(conn.da);

                                                get_data_list(grid_sales_order_list.ActiveRow.ListIndex, conn.da);
                                            }
                                            catch (Exception x)
                                            {
                                                // Catches failures outside the line insert, such as
                                                // reading or inserting the head or drawing stock
                                                // transactions.
                                                MessageBoxLandaroUtil.Show("Fejl", x.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            finally
                                            {
                                                // Closes the wait form only when the success path
                                                // has not already done so.
                                                if (!wait_closed)
                                                {
                                                    WaitForm.CloseWaitForm(10);
                                                    WaitForm.Dispose();
                                                }
                                            }
                                        }
                                        else
                                            MessageBoxLandaroUtil.Show("Låsning!", "Dokument er låst af " + closed_by + "\n\nTryk Refresh, og prøv igen!",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            else
                                MessageBoxLandaroUtil.Show("Information", "Ingen linje aktiv!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                            MessageBoxLandaroUtil.Show("Advarsel", "Dokument må ikke være indlæst, udfør gem og udlæs og prøv igen",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes the temporary row whenever the splitter's collapsed state is about to change,
        /// passing true to remove_tmp_row.
        /// </summary>
        private void local_menu_splitter_CollapsedChanging(object sender, EventArgs e)
        {
            remove_tmp_row(true);
        }

        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            // An empty zip field leaves the billing city unchanged; otherwise the city is looked
            // up from the zip code and overwrites the field.
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }
        }

        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            // Works the same way as the billing zip field, but fills the delivery city.
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
            }
        }

    }
}
