/*
 * Handles two actions on the sales order's line grid: booking the completion of a bill of
 * materials item from the active line, and inserting a new line beneath a reference line.
 * make_partlist reads the active GridLines row and works out a suggested quantity from stock at
 * the line's location. It then asks the user, checks the bill of materials cost, books the
 * completion inside DBTransactionTracking and rebuilds inventory summaries for the item and its
 * components. insert_line_under_Click renumbers the lines in the form's _ds_lines table, writes
 * the new and renumbered lines to the database, then reloads the grid from the database and
 * activates the new line. Both rely on form state shared with other members, such as GridLines,
 * _ds_lines, _line_table_name, _head_list and _line_list, while the remaining click handlers only
 * forward to other form methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using System.Resources;
using Landaro.BusinessLogic;
using Infragistics.Win;
using ToolLib;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using SplashScreen;

namespace Landaro.Salg.Forms {
    public partial class sales_order_form : Form {
        /// <summary>
        /// Works entirely through dialogs and the database and returns nothing. Every early return,
        /// including the one after a bad quantity, happens before anything is booked.
        /// </summary>
        private void make_partlist() {
            // RemoveTmpLine(true) runs before the active row is checked, so it runs even when the
            // method then returns at once.
            RemoveTmpLine(true);
            if (GridLines.ActiveRow == null) return;
            // A row with index -1 is not treated as a sales line, and the method stops here.
            if (GridLines.ActiveRow.Index == -1) return;
            decimal result = 0.00M;
            decimal part_inventory = 0.00M;
            decimal part_standard_kost = 0.00M;
            decimal qty = 0.00M;
            decimal qty_made_ready = 0.00M;
            int result_int = 0;
            int location_id = Parameters.inventory_settings.default_location;
            // The -1 start value never survives. A failed TryParse sets it to 0, and both 0 and
            // negative values are replaced by location_id below.
            int line_location_id = -1;
            // If the line's location is not a positive integer, the default inventory location
            // from the settings is used.
            int.TryParse(GridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out line_location_id);
            if (line_location_id <= 0) line_location_id = location_id;
            qty = 0.00M;
            // If Antal cannot be parsed, TryParse leaves qty at 0. That counts as covered by any
            // stock of 0 or more and leads to the confirmation question further down.
            decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out qty);
            string itemno = "";
            LagerVareTyper item_type = new LagerVareTyper();
            FakturaLineTypes sales_type = new FakturaLineTypes();
            result_int = 0;
            // An unreadable LinieType also becomes 0 and is cast to FakturaLineTypes as that
            // value.
            int.TryParse(GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out result_int);
            sales_type = (FakturaLineTypes)result_int;
            // Only goods lines are handled. Every other line type does nothing.
            switch (sales_type) {
                case FakturaLineTypes.Vare:
                    result_int = 0;
                    // Varetype is parsed the same way, so a failed parse gives 0 cast to
                    // LagerVareTyper.
                    int.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out result_int);
                    item_type = (LagerVareTyper)result_int;
                    itemno = "";
                    itemno = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                    if (item_type == LagerVareTyper.Stykliste && itemno != "") {
                        // One connection serves the product lookups, the stock summary read and
                        // the summary rebuilds after the booking. It is disposed when this branch
                        // ends.
                        using (var con = new db_conn(this.Name)) {
                            DataTable dtItem = new DataTable();
                            dtItem = db_products_func.get_product_by_product_no(itemno, true, con.da);
                            // The item must match exactly one product row. Zero or several rows
                            // end the method without any message.
                            if (dtItem.Rows.Count == 1) {
                                part_inventory = 0.00M;
                                decimal.TryParse(dtItem.Rows[0]["inventory"].ToString(), out part_inventory);
                                qty_made_ready = 0.00M;
                                DataTable dt = new DataTable();
                                // The product's own inventory is replaced by the summary for the
                                // line's location. If there is no summary row, stock counts as 0.
                                dt = db_inven_sum_func.get_inven_sum(con.da, itemno, line_location_id);
                                if (dt.Rows.Count > 0) {
                                    decimal.TryParse(dt.Rows[0]["inventory"].ToString(), out part_inventory);
                                } else {
                                    part_inventory = 0.00M;
                                }
                                // result_int_step1 holds the quantity put into the prompt, and
                                // result_bool says whether the prompt is shown at all.
                                int result_int_step1 = 0;
                                bool result_bool = false;
                                // Suggested quantity to complete is the shortfall against stock,
                                // truncated to a whole number. With stock 2 and quantity 5.5 it is
                                // 3 (3.5 truncated). Negative stock adds to the need: stock -2 and
                                // quantity 5 gives 7.
                                if (qty > part_inventory) {
                                    if (part_inventory < 0.00M) {
                                        part_inventory *= -1.00M;
                                        decimal result_dc = qty + part_inventory;
                                        // The cast to int drops the fraction. Stock -1.5 and
                                        // quantity 4 give 4 + 1.5 = 5.5, which becomes 5.
                                        result_int_step1 = (int)result_dc;
                                    } else {
                                        decimal result_dc = qty - part_inventory;
                                        result_int_step1 = (int)result_dc;
                                    }
                                    result_bool = true;
                                } else if (qty <= part_inventory) {
                                    // Stock already covers the line, so the user must confirm. On
                                    // yes, the suggested quantity is 1.
                                    if (MessageBoxLandaroUtil.Show("Beholdning!",
                                        (itemno + " beholdning: " + part_inventory.ToString("#,##0.00") + "\nSalgslinje skal bruge " + qty + "\n\nVil du fortsat færdigmelde?"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                        result_bool = true;
                                        result_int_step1 = 1;
                                    } else {
                                        result_bool = false;
                                    }
                                }
                                // If the user declined the confirmation, the method ends here with
                                // nothing shown or booked.
                                if (result_bool) {
                                    int ItemInventoryType = -1;
                                    int LocationId = -1;
                                    decimal itemstandardcost = 0.00M;
                                    decimal itemstandardcost_new = 0.00M;
                                    // If Lagerkode cannot be parsed, ItemInventoryType becomes 0,
                                    // and that value is what the check below receives.
                                    int.TryParse(dtItem.Rows[0]["Lagerkode"].ToString(), out ItemInventoryType);
                                    // Only items whose Lagerkode passes this check get the
                                    // quantity prompt. Otherwise nothing more happens.
                                    if (GlobalFunctionsFunc.CheckStyklisteLagerKode(itemno, ItemInventoryType)) {
                                        Lagerkoder lagerkode = new Lagerkoder();
                                        lagerkode = (Lagerkoder)ItemInventoryType;
                                        //- Check items made ready!
                                        var faerdigmeldStyklistePrompt = new Landaro.Functions.FaerdigmeldStyklistePrompt();
                                        // The prompt is pre-filled with the suggested quantity and
                                        // the line's location, and the user may change both before
                                        // pressing OK.
                                        faerdigmeldStyklistePrompt.tbAntalFaerdig.Text = result_int_step1.ToString();
                                        faerdigmeldStyklistePrompt._location_id = line_location_id;
                                        DialogResult dr = faerdigmeldStyklistePrompt.ShowDialog();
                                        // Any result other than OK disposes the prompt and books
                                        // nothing. On OK the prompt stays alive until its text box
                                        // and location box have been read below.
                                        if (dr != DialogResult.OK) faerdigmeldStyklistePrompt.Dispose();
                                        if (dr == DialogResult.OK) {
                                            try {
                                                // A quantity that is not a whole number makes
                                                // int.Parse throw. The catch shows an error and
                                                // leaves without booking anything.
                                                result_int_step1 = int.Parse(faerdigmeldStyklistePrompt.tbAntalFaerdig.Text);
                                                // qty_made_ready is the whole number typed in the
                                                // prompt, not the sales line's Antal. It is the
                                                // quantity booked and the one shown in the final
                                                // message.
                                                qty_made_ready = (decimal)result_int_step1;
                                                // The location chosen in the prompt, not the line's
                                                // location, is the one passed to the booking.
                                                int.TryParse(faerdigmeldStyklistePrompt.cbLokation.Value.ToString(), out LocationId);
                                                faerdigmeldStyklistePrompt.Dispose();
                                            } catch {
                                                MessageBox.Show("Fejl i det tastede antal!", "www.vendor.example"
                                                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                faerdigmeldStyklistePrompt.Dispose();
                                                return;
                                            }
                                            //- Start efterberegning af stykliste!
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                            _runWaitForm.settext1("Efterberegner stykliste..TJEK", 500);
                                            Guid guid_for_errors_in_data = Guid.NewGuid();
                                            // The shared error table is created and emptied here,
                                            // so any rows found in the check below were added
                                            // after this point.
                                            GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                            GlobalVar.ErrorTable.Clear();
                                            try {
                                                // A StdKost that does not parse leaves
                                                // itemstandardcost at 0. If the recalculated cost
                                                // also formats as 0.00, this leads to the zero cost
                                                // question below.
                                                decimal.TryParse(dtItem.Rows[0]["StdKost"].ToString(), out itemstandardcost);
                                            } catch {
                                                itemstandardcost = 0.00M;
                                            }
                                            // The finally block closes the wait form whether or
                                            // not the calculation threw. If it threw,
                                            // the error below is shown and nothing is booked.
                                            bool calcFailed = false;
                                            try {
                                                try {
                                                    // This method only compares the recalculated cost
                                                    // with StdKost. It does not store the new value
                                                    // anywhere.
                                                    itemstandardcost_new = GlobalFunctionsFunc.CalculateKostPrisStykliste(itemno);
                                                } catch {
                                                    calcFailed = true;
                                                    _runWaitForm.settext1("Efterberegner stykliste..TJEK [ 'Fejl' ]", 1000);
                                                    _runWaitForm.CloseWaitForm(1000);
                                                    _runWaitForm.Dispose();
                                                }
                                            } finally {
                                                _runWaitForm.settext1("Efterberegner stykliste..TJEK OK", 500);
                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                            }
                                            // A thrown calculation and any rows left in
                                            // GlobalVar.ErrorTable are treated alike. The user is
                                            // told the bill of materials has errors, and nothing
                                            // is booked.
                                            if (calcFailed || GlobalVar.ErrorTable.Rows.Count > 0) {
                                                DataTable dtErrTable = GlobalVar.ErrorTable.Copy();
                                                // The shared table is emptied after the copy, so it
                                                // holds no rows once this branch is done.
                                                GlobalVar.ErrorTable.Clear();
                                                MessageBoxLandaroUtil.Show("Fejl!", "Stykliste indeholder fejl, så vare kan ikke færdigmeldes!\n\nRet stykliste og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);                                                    
                                            } else {
                                                //- Do 'færdigmelding'
                                                if (itemstandardcost.ToString("#,##0.00") == itemstandardcost_new.ToString("#,##0.00")) {
                                                    bool OkToGo = true;
                                                    // A zero cost needs an explicit yes before the
                                                    // completion is booked.
                                                    if (itemstandardcost == 0.00M) {
                                                        OkToGo = false;
                                                        if (MessageBoxLandaroUtil.Show("Stykliste kostpris!", "Stykliste kostpris er = 0,00!\nVil du færdigmelde uden kostpris?", 
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) OkToGo = true;
                                                    }
                                                    if (OkToGo) {
                                                        // Nothing is booked unless the system journal allows
                                                        // booking.
                                                        if (!BookingFuncs.SysKladdeBookAllowed(true)) {
                                                            OkToGo = false;
                                                            MessageBoxLandaroUtil.Show("Systemkladde fejl!", "Fejl i systemkladde, kontakt forhandler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                        //-Start tracking!
                                                        if (OkToGo) {
                                                            // Tracking starts before the voucher number is drawn
                                                            // and the completion is booked. The tracking is
                                                            // committed only if the booking reports success and
                                                            // is rolled back otherwise.
                                                            DBTransactionTracking.StartTracking();
                                                            // current_bil_no is drawn from the number series
                                                            // named by "Faktura" and "Køb" and passed to the
                                                            // booking. A number is drawn even if the booking
                                                            // then fails.
                                                            int current_bil_no = BookingFuncs.NummerSerie_Next_No("Faktura", "Køb");
                                                            BookingFuncs bookingFunc = new BookingFuncs();
                                                            // The booking uses qty_made_ready and the LocationId
                                                            // chosen in the prompt. Its bool result alone
                                                            // decides between commit and rollback.
                                                            if (bookingFunc.FardigmeldStykliste(itemno, qty_made_ready, current_bil_no, LocationId)) {
                                                                DBTransactionTracking.CommitTransAction();
                                                                if (dtItem.Rows.Count == 1) {
                                                                    Lagerkoder lagerTyper = new Lagerkoder();
                                                                    int lagerkode_result = -1;
                                                                    int.TryParse(dtItem.Rows[0]["Lagerkode"].ToString(), out lagerkode_result);
                                                                    lagerTyper = (Lagerkoder)lagerkode_result;
                                                                    // After the commit, the inventory summary is rebuilt
                                                                    // only for items coded Lagerstyret or StyretSerie.
                                                                    // The same rule is applied to each component below.
                                                                    if (lagerTyper == Lagerkoder.Lagerstyret || lagerTyper == Lagerkoder.StyretSerie) {
                                                                        // The summary rebuild reuses con.da and runs after
                                                                        // the commit, so it reads the transactions just
                                                                        // booked.
                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(itemno, con.da);
                                                                    }

                                                                    // dtAsseble lists the components of itemno. Each row
                                                                    // gives a component VareNr and an Antal.
                                                                    DataTable dtAsseble = db_assemble_product_func.get_assemble_by_item_no(itemno, con.da);
                                                                    if (dtAsseble.Rows.Count > 0) {
                                                                        // Every component gets the same summary rebuild
                                                                        // whether it is Vare, Kladdevarer or Stykliste.
                                                                        // Components of any other type, or with no unique
                                                                        // product row, are skipped.
                                                                        foreach (DataRow dr_assemble in dtAsseble.Rows) {
                                                                            // kontrol af underliggende varers beholdninger!
                                                                            string assemble_itemnno = dr_assemble["VareNr"].ToString();
                                                                            DataTable dtItemSub = db_products_func.get_product_by_product_no(assemble_itemnno, true, con.da);
                                                                            if (dtItemSub.Rows.Count == 1) {
                                                                                // int.Parse throws if VareType is empty or not an
                                                                                // integer. TryParse is not used here.
                                                                                LagerVareTyper type_result = (LagerVareTyper)int.Parse(dtItemSub.Rows[0]["VareType"].ToString());
                                                                                decimal product_std_cost = 0.00M;
                                                                                decimal.TryParse(dtItemSub.Rows[0]["StdKost"].ToString(), out product_std_cost);
                                                                                decimal product_assemble_qty = 0.00M;
                                                                                decimal.TryParse(dr_assemble["Antal"].ToString(), out product_assemble_qty);
                                                                                Lagerkoder parts_lagerkode = new Lagerkoder();
                                                                                int parts_lagerkode_result = 0;
                                                                                int.TryParse(dtItemSub.Rows[0]["Lagerkode"].ToString(), out parts_lagerkode_result);
                                                                                parts_lagerkode = (Lagerkoder)parts_lagerkode_result;
                                                                                if (type_result == LagerVareTyper.Vare) {
                                                                                    if (parts_lagerkode == Lagerkoder.Lagerstyret || parts_lagerkode == Lagerkoder.StyretSerie) {
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(assemble_itemnno, con.da);
                                                                                    }
                                                                                } else if (type_result == LagerVareTyper.Kladdevarer) {
                                                                                    if (parts_lagerkode == Lagerkoder.Lagerstyret || parts_lagerkode == Lagerkoder.StyretSerie) {
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(assemble_itemnno, con.da);
                                                                                    }
                                                                                } else if (type_result == LagerVareTyper.Stykliste) {
                                                                                    if (parts_lagerkode == Lagerkoder.Lagerstyret || parts_lagerkode == Lagerkoder.StyretSerie) {
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(assemble_itemnno, con.da);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // Shown only after a successful booking and the
                                                                // summary rebuilds, with the whole-number quantity
                                                                // formatted with two decimals.
                                                                MessageBoxLandaroUtil.Show("Færdigmeldt!", "Styklisten er færdigmeldt! Antal: " + qty_made_ready.ToString("#,##0.00"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            } else {
                                                                // A failed booking rolls back the tracking and skips
                                                                // all summary rebuilds. The message asks the user to
                                                                // review the setup, including that of the
                                                                // components.
                                                                DBTransactionTracking.RollBackTracking();
                                                                MessageBoxLandaroUtil.Show("Fejl!", "Styklisten kunne ikke færdigmeldes uden fejl\n"+
                                                                    "Gennemgå alle opsætninger, også på undervare!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                        }
                                                        //-Stop tracking!
                                                    }
                                                } else if (itemstandardcost.ToString("#,##0.00") != itemstandardcost_new.ToString("#,##0.00")) {
                                                    // When the costs differ after rounding, nothing is
                                                    // booked. The message shows both values unformatted,
                                                    // for example 12.30 against 12.36, so the user can
                                                    // see the gap.
                                                    MessageBox.Show("Stykliste skal efterberegnes, før færdigmelding fortages!\n\n" +
                                                        "Der er forskel på nuværende kostpris, og efterberegning af stykliste?\n" +
                                                        "Nuværende kostpris: " + itemstandardcost.ToString() + "\n" +
                                                        "Beregnet  kostpris: " + itemstandardcost_new.ToString(),
                                                        "www.vendor.example"
                                                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }                                                
                                        }
                                    }
                                }
                            } else {

                            }
                        }
                    } else {
                        // The message appears only for the wrong item type. A bill of materials
                        // line with an empty item number is left without any message.
                        if (item_type != LagerVareTyper.Stykliste) {
                            MessageBox.Show("Kun vare af typen STYKLISTE, kan færdigmeldes!", "www.vendor.example"
                                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;

                // Line types other than Vare end here with no message and no change.
                default:
                    break;
            }
        }
        /// <summary>
        /// Button handler that runs the completion for the active grid line.
        /// </summary>
        private void PartlisteDone_Click(object sender, EventArgs e) {
            make_partlist();
        }

        /// <summary>
        /// Adds a line after the line numbered _line_list[0].LinieNr, renumbers every line after
        /// it, saves each change to the database and reloads the grid.
        /// </summary>
        private void insert_line_under_Click(object sender, EventArgs e) {
            // Nothing happens without loaded lines or an active row.
            if (_line_list == null) return;
            if (GridLines.ActiveRow == null) return;
            // Runs only when the first loaded line has a database id.
            if (_line_list[0].id > 0) {
                // Inserting below the last visible row is not done here; the button for adding at
                // the bottom covers that case.
                if (GridLines.DisplayLayout.ActiveRow.VisibleIndex != GridLines.DisplayLayout.Rows.VisibleRowCount - 1) {
                    using (var con = new db_conn(this.Name)) {
                        _line_list_insert_in_list = new List<sales_line_data>();
                        sales_line_data sld = new sales_line_data();
                        // The new line goes directly after the line with this number.
                        // new_line_no_count counts upward from it as lines are numbered.
                        short result = _line_list[0].LinieNr;
                        short new_line_no_count = _line_list[0].LinieNr;

                        List<sales_line_data> _new_line_list = new List<sales_line_data>();
                        _new_line_list = null;
                        // The list is built from the bound table, so loop index a matches the
                        // table's row index for every row that existed before the loop.
                        _new_line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                        int _activate_this_row = 0;
                        //-create list for all lines under active
                        _line_list_insert_in_list = new List<sales_line_data>();
                        // Without a head list, nothing is changed in the table or the database,
                        // but samle_items below is still bound to the empty list.
                        if (_new_line_list != null && _head_list != null) {
                            var em = GridLines.EventManager;
                            // Grid events are switched off while the bound table is changed row by
                            // row and switched back on after the loop.
                            if (em.AllEventsEnabled) em.AllEventsEnabled = false;
                            for (int a = 0; a <= _new_line_list.Count() - 1; a++) {
                                if (_new_line_list[a].LinieNr < result) {
                                    _line_list_insert_in_list.Add(_new_line_list[a]);
                                } else if (_new_line_list[a].LinieNr == result) {
                                    _line_list_insert_in_list.Add(_new_line_list[a]);
                                    sld = new sales_line_data();
                                    // new_product_to_list runs on the empty sld first, and the
                                    // fields assigned after it overwrite whatever it set.
                                    new_product_to_list(sld);

                                    new_line_no_count++;
                                    sld.LinieNr = new_line_no_count;
                                    sld.Company = GlobalVar.ActiveId;
                                    // The values set on sld here are repeated on the DataRow
                                    // below, so the saved row and the list entry agree.
                                    sld.BilagsType = 4;
                                    sld.BilagsNr = _head_list[0].BilagsNr;
                                    sld.LinieType = 1;
                                    sld.came_from = "";
                                    sld.c_date = DateTime.Now;
                                    sld.c_by = GlobalVar._CurrentUserId;
                                    sld.m_date = DateTime.Now;
                                    sld.m_by = GlobalVar._CurrentUserId;
                                    sld.FakHvd_id = _head_list[0].id;
                                    sld.TransaktionsArt = "F";
                                    sld.Dim = _head_list[0].Dim;
                                    sld.Antal = 1.00M;
                                    DataRow dr = _ds_lines.Tables[_line_table_name].NewRow();
                                    // Defaults are filled in first, then overwritten with the
                                    // fields set below.
                                    NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], dr);
                                    dr["Company"] = GlobalVar.ActiveId;
                                    dr["BilagsType"] = 4;
                                    dr["BilagsNr"] = _head_list[0].BilagsNr;
                                    dr["LinieNr"] = new_line_no_count;
                                    dr["LinieType"] = 1;
                                    dr["Antal"] = 1.00M;
                                    dr["LevAntal"] = 1.00M;
                                    dr["came_from"] = "";
                                    dr["c_date"] = DateTime.Now;
                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                    dr["m_date"] = DateTime.Now;
                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                    dr["FakHvd_id"] = _head_list[0].id;
                                    dr["TransaktionsArt"] = "F";
                                    dr["LeveringsDato"] = DateTime.Now.Date;                                    
                                    // The new row is appended at the end of the table, not at its
                                    // numbered position. Its place among the lines is given only
                                    // by LinieNr.
                                    _ds_lines.Tables[_line_table_name].Rows.Add(dr);
                                    // The row index is read before AcceptChanges, so DoInsert_WOC
                                    // and the list copy both address the same row.
                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                    // Changes are accepted before and after sld is copied into the
                                    // row, so the row is unmodified when DoInsert_WOC receives its
                                    // index.
                                    _ds_lines.AcceptChanges();
                                    list_converter.set_datatable_from_sales_line_list(sld, _ds_lines, _line_table_name, _row_index);
                                    // The values copied from sld may set these two columns, so
                                    // they are reset to 0 before the insert.
                                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = 0;
                                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                                    _ds_lines.AcceptChanges();
                                    // DoInsert_WOC writes the row at _row_index through con.cn and
                                    // returns the new identity, which is stored on sld below.
                                    int _RetIdentity = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, con.cn);
                                    // The grid reload looks up this number to activate the new
                                    // line.
                                    _activate_this_row = new_line_no_count;
                                    // The identity returned by the insert is stored on the new
                                    // line, so the list shown in samle_items carries the database
                                    // id.
                                    sld.id = _RetIdentity;
                                    _line_list_insert_in_list.Add(sld);
                                } else if (_new_line_list[a].LinieNr > result) {
                                        new_line_no_count++;
                                        _new_line_list[a].LinieNr = new_line_no_count;
                                        _line_list_insert_in_list.Add(_new_line_list[a]);
                                        // The loop index a is used as the table row index. This
                                        // holds because the new row was appended at the end of the
                                        // table, so the rows before it keep their indices.
                                        _ds_lines.Tables[_line_table_name].Rows[a]["LinieNr"] = new_line_no_count;
                                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                                        // The renumbered line is written back with id as the key.
                                        int _RetIdentity = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], a, 1, true, "id", con.cn);
                                }
                            }
                            // Events come back on only after every row has been written, just
                            // before the grid is rebound.
                            if (!em.AllEventsEnabled) em.AllEventsEnabled = true;
                            // The grid is rebuilt from a fresh read of the database rather than
                            // from the edited table. If the head has no id, the rows read are
                            // cleared.
                            _bs_lines = new BindingSource();
                            _ds_lines = new DataSet();
                            GridLines.DataSource = null;
                            // The lines are read back by the head's id, so the grid shows what the
                            // database now holds.
                            _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, con.da);
                            if (_head_list[0].id == 0) {
                                _dt_lines.Rows.Clear();
                            }
                            _ds_lines.Tables.Add(_dt_lines);
                            _ds_lines.AcceptChanges();
                            _bs_lines.DataSource = _ds_lines;
                            _bs_lines.DataMember = _line_table_name;
                            // The data member is already set on _bs_lines, so SetDataBinding gets
                            // an empty member.
                            GridLines.SetDataBinding(_bs_lines, "");
                            // The new line is found again by its number. If no line matched the
                            // reference number, _activate_this_row stays 0, and the code falls
                            // back to the last row.
                            var rp = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                            if (rp != null) {
                                // A row that is hidden by the current filter is not activated.
                                if (!rp.IsFilteredOut) {
                                    //Select row!
                                    rp.Activate();
                                    // The row is selected and scrolled to the middle before a cell
                                    // is put into edit mode.
                                    GridLines.ActiveRow.Selected = true;
                                    ScrollRowToMiddle(GridLines.ActiveRow);
                                    // The cell to edit follows the settings. The delivery date
                                    // takes precedence over the line type, then the item number.
                                    if (Parameters.sales_settings.linedate_field_tab) {
                                        GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                        GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    } else if (Parameters.sales_settings.linetype_field_tab) {
                                        GridLines.ActiveRow.Cells["LinieType"].Activate();
                                        GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    } else {
                                        GridLines.ActiveRow.Cells["VareNr"].Activate();
                                        GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }
                            } else {
                                // The fallback activates the last row and a cell, but it neither
                                // scrolls nor enters edit mode. With no rows, nothing is
                                // activated.
                                if (GridLines.Rows.Count > 0) {
                                    GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                    if (Parameters.sales_settings.linedate_field_tab) {
                                        GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                        GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                    } else if (Parameters.sales_settings.linetype_field_tab) {
                                        GridLines.ActiveRow.Cells["LinieType"].Activate();
                                        GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                    } else {
                                        GridLines.ActiveRow.Cells["VareNr"].Activate();
                                        GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                    }
                                }
                            }
                        }
                        // samle_items shows the list built in the loop, with the new line and the
                        // renumbered lines.
                        if (_help_grids_visible) samle_items.Visible = true;
                        else samle_items.Visible = false;
                        // DataSource is cleared first, so the grid drops its old binding before
                        // the new list is assigned.
                        samle_items.DataSource = null;
                        samle_items.DataSource = _line_list_insert_in_list;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to InsertNewLine.
        /// </summary>
        private void insert_line_at_bottom_Click(object sender, EventArgs e) {
            InsertNewLine();
        }

        /// <summary>
        /// Forwards to DeleteKey_Pressed with true.
        /// </summary>
        private void delete_line_Click(object sender, EventArgs e) {
            DeleteKey_Pressed(true);
        }

    }
}
