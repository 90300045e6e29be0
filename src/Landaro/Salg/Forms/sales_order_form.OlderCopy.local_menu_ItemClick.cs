/*
 * Handles the sales order form's events for the no-excise-tax option, tab switching, the side menu
 * commands, menu collapsing and the postal code box. The tax option writes its flag into both
 * _head_list[0] and the first row of the header table before calling SaveHeader. When tax is
 * removed from a document that has lines, every line's tax fields are zeroed, lines and head
 * totals are recalculated, and everything is written back inside a tracked transaction before
 * GridLines is rebound. The copy command reads an unlocked document, inserts a new header with a
 * new number, repoints its lines at that header, creates stock transactions for own-stock item
 * lines, bulk-copies the lines and reloads both views.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using ToolLib;
using SplashScreen;
using Infragistics.Win;
using Landaro.Utilities.Enities;
using System.Linq;
using Landaro.DAL;
using System.Collections.Generic;
using System.Data.SqlClient;
using Landaro.Parameters;

namespace Landaro.Salg.Forms
{

    public partial class sales_order_form: Form
    {
        #region Private functions

        /// <summary>
        /// Acts only while tab index 1 is active; on any other tab a state change does nothing.
        /// Checking the box sets no_excise_tax to true and unchecking sets it to false. When the
        /// document has lines, the user confirms first. If the user declines, the box returns to
        /// its previous state.
        /// </summary>
        private void rb_no_excise_tax_CheckStateChanged(object sender, EventArgs e)
        {
            // ActiveTab is read without a null check, so this handler assumes a tab is always
            // active when the box changes.
            if (mcTabMain.ActiveTab.Index == 1)
            {
                if (rb_no_excise_tax.Checked)
                {
                    if (GridLines.Rows.Count > 0)
                    {
                        // Confirmation is needed because removing tax also zeroes the tax already
                        // on the lines, and the prompt warns that this cannot be undone
                        // automatically.
                        if (MessageBoxLandaroUtil.Show("Information", "Fjern afgift på denne faktura\n" +
                                                                                    "Afgift kan ikke sættes automatisk på igen!\n\n" +
                                                                                    "Er du sikker?",
                                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            // The wait form stays open for the whole update. It is closed after
                            // the using block on both the success and the failure path, because
                            // the booking checks below do not return early.
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);

                            _runWaitForm.settext1("Opdater.. [ Visning ]..");

                            using (db_conn dTmp = new db_conn(this.Name))
                            {
                                // icnt is fixed at 0, so only the first header row and
                                // _head_list[0] are changed. Both are treated as the single open
                                // document.
                                int icnt = 0;

                                // The flag is set in the typed list and in the dataset row so the
                                // two agree when SaveHeader runs.
                                _head_list[0].no_excise_tax = true;
                                _ds_head.Tables[_head_table_name].Rows[icnt]["no_excise_tax"] = true;

                                _ds_head.EndInit();
                                // After AcceptChanges the dataset no longer reports the header row
                                // as modified.
                                _ds_head.AcceptChanges();

                                // SaveHeader receives the open connection and row index 0, the
                                // same row that was just changed.
                                int res = SaveHeader(dTmp, icnt);

                                // Nulstil linjer
                                if (GridLines.Rows.Count > 0)
                                {
                                    // The head and line tables are turned into typed lists. The
                                    // recalculation below works on these lists instead of on the
                                    // grid rows.
                                    List<sales_head_class.sales_head_data> LocalItem = null;
                                    LocalItem = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);
                                    List<sales_line_class.sales_line_data> feed_lines_local = null;
                                    feed_lines_local = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables["FAKLIN_TMP"]);

                                    // BookingSucces starts true and is reassigned after each step.
                                    // The first step that returns false skips every later step and
                                    // leads to RollBackTracking.
                                    bool BookingSucces = true;

                                    // All four tax fields, per unit and per line, each with its RV
                                    // counterpart, are set to zero on every line. The
                                    // recalculation that follows then produces totals without
                                    // excise tax.
                                    for (int j = 0; j < feed_lines_local.Count(); j++)
                                    {
                                        feed_lines_local[j].AfgiftPrEnhed = 0.00M;
                                        feed_lines_local[j].AfgiftPrEnhedRV = 0.00M;
                                        feed_lines_local[j].AfgiftPrLine = 0.00M;
                                        feed_lines_local[j].AfgiftPrLineRV = 0.00M;
                                    }

                                    if (BookingSucces)
                                    {

                                        // Tracking starts before any database write, so the line
                                        // recalculation, the header update and the line updates
                                        // are committed or rolled back together.
                                        Landaro.Utilities.SqlTracking.StartTracking();

                                        if (feed_lines_local.Count() > 0)
                                        {

                                            // The lines are recalculated with the global rounding
                                            // setting. The two false flags are passed through
                                            // unchanged.
                                            BookingSucces = Landaro.BusinessLogic.BookingFuncs.calc_sales_lines(LocalItem, feed_lines_local, GlobalVar.round_decimals_to, false, false);

                                            // The overload that takes the connection and the
                                            // header table runs first. The overload that takes
                                            // only the lists runs after it, on the same lists.
                                            if (BookingSucces)
                                                BookingSucces = Landaro.BusinessLogic.BookingFuncs.calc_head_totals(dTmp.cn, LocalItem, feed_lines_local, _ds_head.Tables[_head_table_name]);

                                            if (BookingSucces)
                                                BookingSucces = Landaro.BusinessLogic.BookingFuncs.calc_head_totals(LocalItem, feed_lines_local);

                                            // Gem hovedet
                                            if (BookingSucces)
                                                if (list_converter.update_datatable_from_sales_head_list(LocalItem, _dt_head, 0))
                                                    BookingSucces = db_salgsbilag_func.update_fakhvd_tmp(LocalItem[0]);


                                            // Lines are written one at a time, and the loop stops
                                            // at the first failed update. A partial set of line
                                            // writes therefore reaches the rollback branch and is
                                            // never committed.
                                            if (BookingSucces)
                                            {
                                                //opdater den berørte linje i tabellen FAKLIN_TMP
                                                for (int j = 0; j < feed_lines_local.Count(); j++)
                                                {
                                                    BookingSucces = db_salgsbilag_func.update_faklin_tmp(feed_lines_local[j]);
                                                    if (!BookingSucces) break;
                                                }
                                            }

                                            if (BookingSucces)
                                            {
                                                // Commit is reached only when every step, including
                                                // all line updates, has returned true.
                                                Landaro.Utilities.SqlTracking.CommitTransAction();

                                                if (BookingSucces)
                                                {
                                                    // A new BindingSource and a new DataSet replace the
                                                    // old ones. GridLines.DataSource is cleared first so
                                                    // the grid drops its old binding before it is bound
                                                    // again.
                                                    _bs_lines = new BindingSource();
                                                    _ds_lines = new DataSet();

                                                    GridLines.DataSource = null;

                                                    // Lines are reloaded from the database by header id,
                                                    // so the grid shows the values that were just saved
                                                    // rather than the in-memory lists.
                                                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, dTmp.da);
                                                    // A header id of 0 means the header has no stored
                                                    // record, so the loaded rows are cleared and the
                                                    // grid shows no lines.
                                                    if (_head_list[0].id == 0)
                                                    {
                                                        _dt_lines.Rows.Clear();
                                                    }
                                                    _ds_lines.Tables.Add(_dt_lines);

                                                    _ds_lines.AcceptChanges();

                                                    _bs_lines.DataSource = _ds_lines;
                                                    // The binding looks up the table named
                                                    // _line_table_name inside _ds_lines. The table added
                                                    // from the database must carry that name.
                                                    _bs_lines.DataMember = _line_table_name;
                                                    GridLines.SetDataBinding(_bs_lines, "");
                                                }
                                            }
                                            else
                                                Landaro.Utilities.SqlTracking.RollBackTracking();
                                        }
                                    }
                                }
                            }
                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                        else //hvis der ikke ønskes nulstilling af afgift skal den genaktiveres
                        {
                            // The handler is detached while Checked is reset in code. This keeps
                            // the reset from running this method again and showing the prompt a
                            // second time. It is reattached right after.
                            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;

                            bool checkedx = false;
                            rb_no_excise_tax.Enabled = true;
                            rb_no_excise_tax.Checked = checkedx;
                            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                        }
                    }
                    else
                    {
                        // With no lines there is nothing to zero, so the flag is saved at once
                        // without asking.
                        using (db_conn dTmp = new db_conn(this.Name))
                        {
                            int icnt = 0;

                            _head_list[0].no_excise_tax = true;
                            _ds_head.Tables[_head_table_name].Rows[icnt]["no_excise_tax"] = true;

                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();

                            int res = SaveHeader(dTmp, icnt);
                        }
                    }
                }
                else if (!rb_no_excise_tax.Checked)
                {
                    if (GridLines.Rows.Count > 0)
                    {
                        // The prompt warns that existing lines keep zero tax and must be deleted
                        // and re-created to get tax back. Answering No puts the box back to
                        // checked.
                        if (MessageBoxLandaroUtil.Show("Information", "Afgift kan ikke sættes på eksisterende linjer,\n" +
                                                                                    "for at genskabe afgift på disse linjer skal\n" +
                                                                                    "de slettes og oprettes igen!\n\n" +
                                                                                    "Er du sikker på du vil have afgift på denne faktura?",
                                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // As in the branch above, the handler is detached so that restoring
                            // Checked to true does not start this method again.
                            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;

                            bool checkedx = true;
                            rb_no_excise_tax.Enabled = true;
                            rb_no_excise_tax.Checked = checkedx;
                            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                        }
                        else
                        {
                            // Only the header flag is cleared here. The lines are neither
                            // recalculated nor refreshed, so existing lines keep their zero tax
                            // values.
                            using (db_conn dTmp = new db_conn(this.Name))
                            {
                                int icnt = 0;

                                _head_list[0].no_excise_tax = false;
                                _ds_head.Tables[_head_table_name].Rows[icnt]["no_excise_tax"] = false;

                                _ds_head.EndInit();
                                _ds_head.AcceptChanges();

                                int res = SaveHeader(dTmp, icnt);
                            }
                        }
                    }
                    else
                    {
                        // With no lines, the flag is cleared and saved directly.
                        using (db_conn dTmp = new db_conn(this.Name))
                        {
                            int icnt = 0;

                            _head_list[0].no_excise_tax = false;
                            _ds_head.Tables[_head_table_name].Rows[icnt]["no_excise_tax"] = false;

                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();

                            int res = SaveHeader(dTmp, icnt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tab index 0 enables search on F5, hides the upd_lines menu group and the shipment-add
        /// item, and disables tbBundRabatPct. Any other tab, or no selected tab at all, reverses
        /// each of these settings.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (mcTabMain.SelectedTab != null && mcTabMain.SelectedTab.Index == 0)
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                // The F5 shortcut is moved between the tabs so that F5 starts a search only on the
                // list tab.
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
                local_menu.Groups["upd_lines"].Visible = false;
                // The shipment-add item is shown or hidden only when CustomerSetting00003 is set.
                // The Exists checks skip the item when its group or key is not in the menu.
                if (developer_settings.CustomerSetting00003)
                {
                    if (local_menu.Groups.Exists("Shipmondo") && local_menu.Groups["Shipmondo"].Items.Exists("ShipmondoAdd"))
                        local_menu.Groups["Shipmondo"].Items["ShipmondoAdd"].Visible = false;
                }

                tbBundRabatPct.Enabled = false;
            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
                local_menu.Groups["upd_lines"].Visible = true;
                if (developer_settings.CustomerSetting00003)
                {
                    if (local_menu.Groups.Exists("Shipmondo") && local_menu.Groups["Shipmondo"].Items.Exists("ShipmondoAdd"))
                        local_menu.Groups["Shipmondo"].Items["ShipmondoAdd"].Visible = true;
                }

                tbBundRabatPct.Enabled = true;
            }
        }

        /// <summary>
        /// Collapses the menu first and then dispatches on the clicked item's key. An unknown key
        /// does nothing beyond the collapse.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Hide menu
            local_menu_splitter.Collapsed = true;

            switch (e.Item.Key)
            {
                // Exports grid_sales_order_list to a spreadsheet file. Grid_export.excel fills
                // file_path through ref, and only on success is the user offered to open the file.
                case "list_to_excel":
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                        _runWaitForm.settext1("Eksporter til Excel", 5);

                        string file_path = "";

                        if (Landaro.Utilities.Grid_export.excel(grid_sales_order_list, ref file_path))
                        {
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");
                            // Process.Start receives the path of the file just written, so the
                            // file opens with whatever program the system uses for it.
                            if (Landaro.Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                System.Diagnostics.Process.Start(file_path);
                        }
                        else
                            _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);

                        // The wait form is closed and disposed on both the success and the failure
                        // path.
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();

                        break;
                    }
                // Requires an active row in the order list grid but exports GridLines. The export
                // reflects the document lines currently loaded in the line grid.
                case "lines_to_excel":
                    {
                        // When no list row is active, the command ends silently without showing
                        // the wait form.
                        if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                            _runWaitForm.settext1("Eksporter til Excel", 5);

                            string file_path = "";

                            if (Landaro.Utilities.Grid_export.excel(GridLines, ref file_path))
                            {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                                if (Landaro.Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                    System.Diagnostics.Process.Start(file_path);
                            }
                            else
                                _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);

                            _runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        }
                        break;
                    }
                case "upd_line_prices":
                    {
                        // Passes true to upd_line_prices and leaves all price handling to that
                        // method.
                        upd_line_prices(true);
                        break;
                    }
                // Copying works only from the list tab, index 0. On any other tab a warning asks
                // the user to save and unload the document first. The source document is taken
                // from the active list row.
                case "copy_order":
                    {
                        if (mcTabMain.ActiveTab.Index == 0)
                        {
                            if (grid_sales_order_list.ActiveRow != null && (grid_sales_order_list.ActiveRow.Index >= 0))
                            {
                                using (db_conn dTmp = new db_conn(this.Name))
                                {
                                    int docId = 0;
                                    // TryParse leaves docId at 0 when the id cell does not parse.
                                    // The check below then ends the command silently.
                                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out docId);
                                    if (docId > 0)
                                    {
                                        string UserProp = "";
                                        // A true result means the document is locked. UserProp
                                        // receives the lock holder's name, which the message in
                                        // the else branch shows.
                                        bool check_bilag = DBBilagFunc.is_bilag_closed_WOC(_head_table_name, docId, out UserProp, dTmp.cn);

                                        if (!check_bilag)
                                        {
                                            CWaitFormSmall waitForm = new CWaitFormSmall();
                                            waitForm.Show();
                                            waitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);


                                            int new_doc_id = 0;
                                            // The new document number is drawn from the
                                            // "Temp"/"Salg" series for the active company before
                                            // any insert. It is written to the header and to every
                                            // line.
                                            int new_bilag_no = db_no_serie_func.NummerSerie_Next_No( GlobalVar.ActiveId, "Temp", "Salg", dTmp.da);
                                            // This type value is written as Bilagstype on the new
                                            // header and on every copied line.
                                            int FakType = 4;//rekvirent

                                            try
                                            {
                                                waitForm.settext1("Fakturahoved..");
                                                // Opdater hovedet
                                                DataTable dt_head_new = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(docId, dTmp.da);

                                                int BilagsNr = 0;
                                                if (dt_head_new.Rows[0]["BilagsNr"] != DBNull.Value)
                                                    int.TryParse(dt_head_new.Rows[0]["BilagsNr"].ToString(), out BilagsNr);

                                                // The source header's bottom discount percentage is
                                                // kept for the stock transactions. A NULL or
                                                // unparsable value gives 0.
                                                decimal BundRabatPct = 0.00M;
                                                if (dt_head_new.Rows[0]["BundRabatPct"] != DBNull.Value)
                                                    decimal.TryParse(dt_head_new.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);

                                                // The loaded header row is reused in place. Its
                                                // type, number and three dates, all set to now, are
                                                // replaced, and its status is reset to "Oprettet"
                                                // with status id 0.
                                                dt_head_new.Rows[0]["Bilagstype"] = FakType;
                                                dt_head_new.Rows[0]["BilagsNr"] = new_bilag_no;
                                                dt_head_new.Rows[0]["BilagsDato"] = System.DateTime.Now;
                                                dt_head_new.Rows[0]["ForfaldsDato"] = System.DateTime.Now;
                                                dt_head_new.Rows[0]["LeveringsDato"] = System.DateTime.Now;
                                                dt_head_new.Rows[0]["OrdreStatus"] = "Oprettet";
                                                dt_head_new.Rows[0]["OrdreStatus_id"] = 0;

                                                dt_head_new.AcceptChanges();

                                                // Customer number and name, currency, rate and tax
                                                // code are read once and reused for every line's
                                                // stock transaction. A NULL gives an empty string or
                                                // 0. The direct casts throw if the column types
                                                // differ, and the outer catch then reports the
                                                // error.
                                                string FakKundeNr = dt_head_new.Rows[0]["FakKundeNr"] != DBNull.Value ? dt_head_new.Rows[0]["FakKundeNr"].ToString() : "";
                                                string FakKundeNavn = dt_head_new.Rows[0]["FakKundeNavn"] != DBNull.Value ? dt_head_new.Rows[0]["FakKundeNavn"].ToString() : "";
                                                string Valuta = dt_head_new.Rows[0]["Valuta"] != DBNull.Value ? dt_head_new.Rows[0]["Valuta"].ToString() : "";
                                                decimal Kurs = dt_head_new.Rows[0]["Kurs"] != DBNull.Value ? (decimal)dt_head_new.Rows[0]["Kurs"] : 0.00M;
                                                int tax_code = dt_head_new.Rows[0]["tax_code"] != DBNull.Value ? (int)dt_head_new.Rows[0]["tax_code"] : 0;

                                                // The id returned by the insert becomes FakHvd_id on
                                                // every copied line. It is also used later to update
                                                // inventory.
                                                new_doc_id = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_head_new, 0, 1, true, dTmp.cn);

                                                // Linje
                                                bool CheckAvance = true;

                                                // The source lines are loaded and changed in place,
                                                // then inserted as new rows by the bulk copy. The
                                                // source document's own lines in the database are
                                                // not touched.
                                                DataTable dt_lin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(docId, dTmp.da);

                                                int lineCnt = 0;
                                                int lineCnt_all = dt_lin.Rows.Count;
                                                foreach (DataRow row in dt_lin.Rows)
                                                {
                                                    lineCnt += 1;

                                                    // The wait form shows progress as current/total. For
                                                    // example, the third of eight lines displays 3/8.
                                                    waitForm.settext1("Opretter linje - [ Behandler Linje " + lineCnt + "/" + lineCnt_all + "]..");
                                                    // A NULL LinieType defaults to Vare. The cast goes
                                                    // through Int16, so the column must hold a short
                                                    // value.
                                                    _FakturaLineTypes_now = FakturaLineTypes.Vare;
                                                    if (row["LinieType"] != DBNull.Value)
                                                        _FakturaLineTypes_now = (FakturaLineTypes)(Int16)row["LinieType"];
                                                    // The quantity from antal is copied to the order,
                                                    // delivered, rest and temporary delivered
                                                    // quantities. Invoiced and packing-slip quantities
                                                    // are reset to 0, so the copy starts with nothing
                                                    // invoiced.
                                                    decimal qty = row["antal"] != DBNull.Value ? (decimal)row["antal"] : 0.00M;

                                                    row["Bilagstype"] = FakType;
                                                    row["BilagsNr"] = new_bilag_no;
                                                    row["OrdreAntal"] = qty;
                                                    row["LevAntal"] = qty;
                                                    row["RestAntal"] = qty;
                                                    row["FakAntal"] = 0.00M;
                                                    row["FlgseddelAntal"] = 0.00M;
                                                    row["LevAntal_tmp"] = qty;
                                                    row["FakHvd_id"] = new_doc_id;

                                                    // A NULL LagerKode leaves WhType at 0, which matches
                                                    // neither own-stock code tested below, so no stock
                                                    // transaction is made for that line.
                                                    Lagerkoder WhType = 0;
                                                    if (row["LagerKode"] != DBNull.Value)
                                                        WhType = (Lagerkoder)(int)row["LagerKode"];

                                                    // _identification_id is reset for each line. A line
                                                    // without a stock transaction therefore stores 0,
                                                    // and the rollback in the catch skips rows whose id
                                                    // is 0.
                                                    _identification_id = 0;
                                                    if (CheckAvance)
                                                    {
                                                        // Stock transactions are created only for item lines
                                                        // with one of the two own-stock codes. The id of the
                                                        // created transactions comes back by ref and is
                                                        // stored on the line.
                                                        if (_FakturaLineTypes_now == FakturaLineTypes.Vare && (WhType == Lagerkoder.Egen_lager_01 || WhType == Lagerkoder.Egen_lager_01_Progressiv))
                                                        {
                                                            order_processing ord_proc = (order_processing)0;
                                                            // The header's OrdreStatus_id was set to 0 above, so
                                                            // this yields 0. The Ordrebekræftelse fallback
                                                            // applies only when the value is NULL.
                                                            int OrdreStatus_id = dt_head_new.Rows[0]["OrdreStatus_id"] != DBNull.Value ? (int)dt_head_new.Rows[0]["OrdreStatus_id"] : (int)sales_order_header_status.Ordrebekræftelse;
                                                            
                                                            _identification_id = 0;

                                                            bool can_use_inventory_fromhead =
                                                                Landaro.Functions.InventoryFunctions.create_inven_transactions_from_order_lines(GlobalVar.ActiveId, 
                                                                                                                                                            row, 
                                                                                                                                                            true, 
                                                                                                                                                            ord_proc, 
                                                                                                                                                            null,
                                                                                                                                                            OrdreStatus_id, 
                                                                                                                                                            BundRabatPct,
                                                                                                                                                            ref _identification_id, 
                                                                                                                                                            FakKundeNr, 
                                                                                                                                                            FakKundeNavn,
                                                                                                                                                            0, 
                                                                                                                                                            Valuta, 
                                                                                                                                                            Kurs, 
                                                                                                                                                            tax_code,
                                                                                                                                                            dTmp.da, 
                                                                                                                                                            dTmp.cn,
                                                                                                                                                            false);
                                                        }
                                                    }

                                                    row["identification_id"] = _identification_id;

                                                    // Avance and list_price are normalised before the
                                                    // bulk copy. A NULL turns into an empty string,
                                                    // TryParse fails on it and the column gets 0, so no
                                                    // NULL is written for either field.
                                                    decimal Avance = 0.00M;
                                                    decimal.TryParse(row["Avance"].ToString(), out Avance);
                                                    row["Avance"] = Avance;

                                                    decimal list_price = 0.00M;
                                                    decimal.TryParse(row["list_price"].ToString(), out list_price);
                                                    row["list_price"] = list_price;
                                                }

                                                // linesWritten tells the catch whether WriteToServer
                                                // finished. The header and stock transactions are
                                                // removed only before that point. A failure in a
                                                // later step, such as the inventory update, leaves
                                                // the copied document in place.
                                                bool linesWritten = false;
                                                try
                                                {
                                                    // The bulk copy uses the open connection and targets
                                                    // the table named like dt_lin. Each column is mapped
                                                    // by name to the destination column of the same
                                                    // name, so column order does not have to match.
                                                    using (var bc = new SqlBulkCopy(dTmp.cn))
                                                    {
                                                        bc.DestinationTableName = dt_lin.TableName;
                                                        foreach (var column in dt_lin.Columns)
                                                            bc.ColumnMappings.Add(column.ToString(), column.ToString());

                                                        bc.WriteToServer(dt_lin);
                                                        linesWritten = true;
                                                    }
                                                    waitForm.CloseWaitForm(10);
                                                    waitForm.Dispose();

                                                    // Inventory is updated from the stock transactions
                                                    // created for the new header's lines, after those
                                                    // lines exist in FAKLIN_TMP.
                                                    Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(new_doc_id, "FAKLIN_TMP", dTmp.da);
                                                    
                                                    // The message shows the new document number taken
                                                    // from the number series.
                                                    MessageBoxLandaroUtil.Show("Information", "Dokument bliver kopieret til nyt nummer: " + new_bilag_no.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // When the bulk copy fails, the header and the stock
                                                    // transactions made for its lines are removed again.
                                                    if (!linesWritten)
                                                    {
                                                        // Every row had identification_id set in the loop
                                                        // above, so Convert.ToInt64 gets a value for each
                                                        // row. Only nonzero ids have transactions to delete.
                                                        foreach (DataRow row in dt_lin.Rows)
                                                            if (Convert.ToInt64(row["identification_id"]) != 0) db_inven_transactions_func.delete_inven_transactions_by_identification_id(Convert.ToInt64(row["identification_id"]), dTmp.da);
                                                        // The inserted header is deleted by id, which undoes
                                                        // the insert made before the bulk copy.
                                                        ToolLib.DbFunctionsAll.DoDelete_WOC(dt_head_new, 0, "id", dTmp.cn);
                                                    }
                                                    // The error message includes the exception message,
                                                    // its Data and its inner exception.
                                                    MessageBoxLandaroUtil.Show("Fejl", "Bilaget kunne ikke kopieres, fejl i linje opdatering!\n\n" + ex.Message + " " + ex.Data + " " + ex.InnerException, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }

                                                // The document data and the list are reloaded after
                                                // both success and a caught line failure. The list
                                                // keeps the position of the active row through its
                                                // ListIndex.
                                                GetData(dTmp.da);
                                                GetDataList(grid_sales_order_list.ActiveRow.ListIndex, dTmp.da);
                                            }
                                            catch (Exception exc)
                                            {
                                                // Failures before the bulk copy, such as the header
                                                // read, the casts or the insert, land here and are
                                                // only reported. Nothing is undone.
                                                MessageBoxLandaroUtil.Show("Fejl", exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                            MessageBoxLandaroUtil.Show("Låsning!", "Dokument er låst af " + UserProp + "\n\nTryk Refresh, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                                MessageBoxLandaroUtil.Show("Information", "Ingen linje aktiv!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBoxLandaroUtil.Show("Advarsel", "Dokument må ikke være indlæst, udfør gem og udlæs og prøv igen", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        break;
                    }
                // Builds a shipment from _head_list[0] and the company record, then opens the
                // shipment form as an MDI child of the main form.
                case "ShipmondoAdd":
                    {
                        Landaro.Utilities.EF.FIRMINFO MyItem = new Utilities.EF.FIRMINFO();
                        using (var db = new Utilities.EF.LandaroGeneralDataEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
                        {
                            // The company record is the first FIRMINFO row whose Company equals
                            // GlobalVar.ActiveId.
                            MyItem = db.FIRMINFO.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();
                        }

                        ThirdParty.Shipmondo.ShipmentProperties _newShipmondo = new ThirdParty.Shipmondo.ShipmentProperties();

                        // The delivery address is used when LevKundeNavn is filled, and the
                        // invoice address otherwise. In both cases an empty country becomes "DK"
                        // and the email comes from PDFEmail. The mobile number is set only for the
                        // delivery address.
                        if (string.IsNullOrEmpty(_head_list[0].LevKundeNavn))
                        {
                            _newShipmondo.Receiver.name = _head_list[0].FakKundeNavn;
                            _newShipmondo.Receiver.attention = _head_list[0].FakKundeAtt;
                            _newShipmondo.Receiver.email = _head_list[0].PDFEmail;
                            _newShipmondo.Receiver.address1 = _head_list[0].FakKundeAdr1;
                            _newShipmondo.Receiver.address2 = _head_list[0].FakKundeAdr2;
                            _newShipmondo.Receiver.zipcode = _head_list[0].FakKundePostNr;
                            _newShipmondo.Receiver.city = _head_list[0].FakKundeBy;
                            if (string.IsNullOrEmpty(_head_list[0].FakKundeLand))
                                _newShipmondo.Receiver.country_code = "DK";
                            else
                                _newShipmondo.Receiver.country_code = _head_list[0].FakKundeLand;
                        }
                        else
                        {
                            _newShipmondo.Receiver.name = _head_list[0].LevKundeNavn;
                            _newShipmondo.Receiver.attention = _head_list[0].LevKundeAtt;
                            _newShipmondo.Receiver.email = _head_list[0].PDFEmail;
                            _newShipmondo.Receiver.address1 = _head_list[0].LevKundeAdr1;
                            _newShipmondo.Receiver.address2 = _head_list[0].LevKundeAdr2;
                            _newShipmondo.Receiver.zipcode = _head_list[0].LevKundePostNr;
                            _newShipmondo.Receiver.city = _head_list[0].LevKundeBy;
                            if (string.IsNullOrEmpty(_head_list[0].LevKundeLand))
                                _newShipmondo.Receiver.country_code = "DK";
                            else
                                _newShipmondo.Receiver.country_code = _head_list[0].LevKundeLand;
                            _newShipmondo.Receiver.mobile = _head_list[0].LevKundeMobil;
                        }
                        // The sender comes from the company record, with the country always "DK".
                        _newShipmondo.Sender.name = MyItem.Navn;
                        _newShipmondo.Sender.email = MyItem.Email;
                        _newShipmondo.Sender.address1 = MyItem.Adresse1;
                        _newShipmondo.Sender.address2 = MyItem.Adresse2;
                        _newShipmondo.Sender.zipcode = MyItem.PostNr;
                        _newShipmondo.Sender.city = MyItem.Bynavn;
                        _newShipmondo.Sender.country_code = "DK";

                        _newShipmondo.TestMode = ShipmondoParameters.TestMode;
                        _newShipmondo.OwnAgreement = ShipmondoParameters.OwnAgreement;
                        // Carrier, product and print settings come from ShipmondoParameters. The
                        // label format falls back to "a4_pdf" when the setting is empty.
                        _newShipmondo.LabelFormat = !string.IsNullOrEmpty(ShipmondoParameters.LabelFormat) ? ShipmondoParameters.LabelFormat : "a4_pdf";
                        _newShipmondo.AutomaticSelectServicePoint = ShipmondoParameters.AutomaticSelectServicePoint;
                        _newShipmondo.CarrierCode = ShipmondoParameters.CarrierCode;
                        _newShipmondo.ProductCode = ShipmondoParameters.ProductCode;
                        _newShipmondo.ServiceCodes = new List<string>();
                        // Reference, contents and service codes start empty. They are left for the
                        // shipment form to fill in.
                        _newShipmondo.Reference = "";
                        _newShipmondo.Contents = "";
                        _newShipmondo.AutomaticSelectServicePoint = true;
                        _newShipmondo.Print = ShipmondoParameters.Print;
                        _newShipmondo.PrintAt = ShipmondoParameters.PrintAt;

                        // The shipment form gets a unique stamp as its Tag and opens at the
                        // top-left corner of the main window.
                        Landaro.ThirdParty.Shipmondo.AddShipment _AddShipmondo = new Landaro.ThirdParty.Shipmondo.AddShipment();
                        _AddShipmondo.ThisShipment = _newShipmondo;
                        _AddShipmondo.Text = "Opret en Forsendelse";
                        _AddShipmondo.Tag = tools.UnikFormStamp();
                        _AddShipmondo.MdiParent = GlobalVar.MainForm;
                        _AddShipmondo.StartPosition = FormStartPosition.Manual;
                        _AddShipmondo.Top = 0;
                        _AddShipmondo.Left = 0;

                        _AddShipmondo.FormClosed += delegate (object send, FormClosedEventArgs args)
                        {
                        };

                        _AddShipmondo.FormClosing += delegate (object send, FormClosingEventArgs args)
                        {
                        };

                        _AddShipmondo.Show();
                        break;
                    }

                // Opens the list of created shipments, set up the same way as the shipment form.
                case "ShipmondoList":
                    {
                        ThirdParty.Shipmondo.ListOfShipments _newList = new ThirdParty.Shipmondo.ListOfShipments();
                        _newList.Text = "Oversigt over oprettet forsendelser";
                        _newList.Tag = tools.UnikFormStamp();
                        _newList.MdiParent = GlobalVar.MainForm;
                        _newList.StartPosition = FormStartPosition.Manual;
                        _newList.Top = 0;
                        _newList.Left = 0;

                        _newList.Show();
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes the temporary line when the menu splitter collapses. Every menu command
        /// collapses the splitter first.
        /// </summary>
        private void local_menu_splitter_CollapsedChanging(object sender, EventArgs e)
        {
            RemoveTmpLine(true);
        }

        /// <summary>
        /// When the postal code box is left with text in it, the city box is replaced with the city
        /// looked up for that code. An empty postal code leaves the city unchanged.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            // Zip
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }

        }

        #endregion

    }
}
