/*
 * Handles events on the sales order form: the excise-tax check box, the tab switch, the local menu
 * actions and the postal code fields. The excise-tax handler writes the flag to both the in-memory
 * head entity and the head DataTable and saves head row 0. When lines exist and tax is removed, it
 * also zeroes the lines' tax amounts, recalculates lines and totals, writes them back and rebinds
 * the lines grid from the database. The copy action reads the selected order's head and lines,
 * rewrites them with a new voucher number and today's dates, inserts the head, posts stock
 * transactions for stock lines, bulk-copies the lines and reloads both lists. The fields below
 * hold the loaded order's data and are shared by these handlers.
 */
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Reports;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using MenuToolLib;
using Landaro.Mailservice;
using Landaro.MailService;
using GlobalCacheAll;
using Z.BulkOperations;

namespace Landaro.Salg {
  public partial class sales_order_form : Form {
    /// <summary>
    /// Each long action creates a new wait form in this field and disposes it at the end, so the
    /// field only ever refers to the most recent one.
    /// </summary>
    SplashScreen.CWaitFormSmall _runWaitForm;
    Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    Infragistics.Win.UltraWinEditors.UltraTextEditor tbBundRabatPct;
    Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
    Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
    Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
    Infragistics.Win.UltraWinGrid.UltraGrid grid_sales_order_list;
    Infragistics.Win.UltraWinGrid.UltraGrid gridLines;
    Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakBy;
    Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakPostNr;
    Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevBy;
    Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevPostNr;
    Infragistics.Win.UltraWinEditors.UltraCheckEditor rb_no_excise_tax;

    /// <summary>
    /// Used to index the head table inside _ds_head and as the table name passed to the lock check
    /// before copying.
    /// </summary>
    String _head_table_name;
    /// <summary>
    /// Used as the DataMember when the lines grid is rebound, so it must match the name of the
    /// table the lines loader returns.
    /// </summary>
    String _line_table_name;
    DataTable _dt_head;
    DataTable _dt_lines;
    BindingSource _bs_lines;
    DataSet _ds_head;
    DataSet _ds_lines;

    /// <summary>
    /// Line type of the line currently being copied. It is reset to Normal for each line, so a line
    /// with no LinieType counts as Normal.
    /// </summary>
    Landaro.Utilities.FakturaLineTypes _FakturaLineTypes_now = Landaro.Utilities.FakturaLineTypes.Normal;
    /// <summary>
    /// Head data of the loaded order. Every handler here uses only element 0 and reads it without
    /// checking the list's count.
    /// </summary>
    private List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list;
    /// <summary>
    /// Filled by reference from the stock posting call and stored in each copied line's
    /// identification_id. It is reset to 0 per line, so lines without a posting store 0.
    /// </summary>
    Int64 _identification_id = 0;

    /// <summary>
    /// Acts only when tab index 1 is active. Checking the box with lines present asks for
    /// confirmation: Yes zeroes tax and recalculates, No puts the box back. Checking it with no
    /// lines only saves the flag. Unchecking never recalculates, so tax already zeroed on existing
    /// lines stays zero.
    /// </summary>
    private void rb_no_excise_tax_CheckStateChanged(Object sender, EventArgs e) {
      if (mcTab.ActiveTab.Index == 1) {
        if (rb_no_excise_tax.Checked) {
          if (gridLines.Rows.Count > 0) {
            if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Fjern afgift på denne faktura\nAfgift kan ikke sættes automatisk på igen!\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
              _runWaitForm = new SplashScreen.CWaitFormSmall();
              // Start a modeless dialog 
              _runWaitForm.Show();
              _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
              _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);
              // The connection is disposed when the block ends. Its cn and da are used for the
              // head update, the totals and the lines reload.
              using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name)) {
                // The form keeps a single head row, so index 0 addresses it in both the head list
                // and the head table.
                Int32 row_no = 0;
                if (_head_list[0] != null) {

                  _head_list[0].no_excise_tax = true;
                  // Entity and table row are both set because the recalculation below builds its
                  // head list from the table, while _head_list is used elsewhere.
                  _ds_head.Tables[_head_table_name].Rows[row_no]["no_excise_tax"] = true;
                  _ds_head.EndInit();
                  // The row is marked unchanged before DoUpdate_WOC, which is given the table, row
                  // 0 and the key column "Id".
                  _ds_head.AcceptChanges();

                  Int32 res_id = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], row_no, 1, true, "Id", db.cn);
                }
                if (gridLines.Rows.Count > 0) {
                  // list_update 
                  List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> list_sales_head_data = null;
                  // These lookups use the literal names FAKHVD_TMP and FAKLIN_TMP, not
                  // _head_table_name or _line_table_name, so both datasets must contain tables
                  // with exactly these names.
                  list_sales_head_data = Landaro.Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);
                  List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> list_sales_line_data = null;
                  list_sales_line_data = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables["FAKLIN_TMP"]);

                  bool process_state = true;
                  // All four tax fields (per unit and per line, each with its RV variant) are
                  // zeroed on every line before calc_sales_lines runs, so the recalculated prices
                  // and totals exclude tax.
                  for (Int32 i = 0; i < list_sales_line_data.Count(); i++) {
                    list_sales_line_data[i].AfgiftPrEnhed = 0.00M;
                    list_sales_line_data[i].AfgiftPrEnhedRV = 0.00M;
                    list_sales_line_data[i].AfgiftPrLine = 0.00M;
                    list_sales_line_data[i].AfgiftPrLineRV = 0.00M;
                  }

                  if (process_state) {
                    //start transaction
                    Landaro.Utilities.SqlTracking.StartTracking();
                    if (list_sales_line_data.Count() > 0) {
                      // Rounding decimals come from GlobalVar.round_decimals_to. The two
                      // calc_head_totals overloads then run in this order, and each runs only if
                      // the step before it returned true.
                      process_state = Landaro.BusinessLogic.BookingFuncs.calc_sales_lines(list_sales_head_data, list_sales_line_data, Convert.ToInt32(Landaro.Utilities.GlobalVar.round_decimals_to), false, false);
                      if (process_state) process_state = Landaro.BusinessLogic.BookingFuncs.calc_head_totals(db.cn, list_sales_head_data, list_sales_line_data, _ds_head.Tables[_head_table_name]);
                      if (process_state) process_state = Landaro.BusinessLogic.BookingFuncs.calc_head_totals(list_sales_head_data, list_sales_line_data);

                      if (process_state) {
                        // update_fakhvd_tmp runs only when copying the list back into _dt_head
                        // returns true. Its result then decides whether the lines are written.
                        if (Landaro.Utilities.list_converter.update_datatable_from_sales_head_list(list_sales_head_data, _dt_head, 0))
                          process_state = Landaro.DAL.db_salgsbilag_func.update_fakhvd_tmp(list_sales_head_data[0]);
                      }
                      if (process_state) {
                        // Lines are saved one at a time, and the loop stops at the first failure.
                        // That failure leads to the rollback below.
                        for (Int32 i = 0; i < list_sales_line_data.Count(); i++) {
                          process_state = Landaro.DAL.db_salgsbilag_func.update_faklin_tmp(list_sales_line_data[i]);
                          if (!process_state) {
                            break;
                          }
                        }
                      }
                      // The commit happens only when every calculation and every write returned
                      // true. Any false result goes to the rollback branch.
                      if (process_state) {
                        //commit transaction
                        Landaro.Utilities.SqlTracking.CommitTransAction();
                        if (process_state) {
                          // data
                          _bs_lines = new BindingSource();
                          _ds_lines = new DataSet();
                          gridLines.DataSource = null;
                          _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, db.da);
                          // Head id 0 is an order not yet stored. The loaded table is emptied so
                          // the grid keeps its columns but shows no rows.
                          if (_head_list[0].id == 0) {
                            _dt_lines.Rows.Clear();
                          }
                          _ds_lines.Tables.Add(_dt_lines);
                          _ds_lines.AcceptChanges();
                          _bs_lines.DataSource = _ds_lines;
                          _bs_lines.DataMember = _line_table_name;
                          gridLines.SetDataBinding(_bs_lines, "");
                        }
                      }
                      else {
                        //rollback transaction
                        Landaro.Utilities.SqlTracking.RollBackTracking();
                      }
                    }
                  }
                }
              }
              _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
              // Close the dialog
              _runWaitForm.CloseWaitForm(200);
              _runWaitForm.Dispose();
            }
            else {
              // The handler is detached while Checked is set back, so the reverting assignment
              // does not re-enter this method and prompt again. It is reattached afterwards.
              rb_no_excise_tax.CheckStateChanged -= new System.EventHandler(rb_no_excise_tax_CheckStateChanged);
              Boolean new_state = false;
              rb_no_excise_tax.Enabled = true;
              rb_no_excise_tax.Checked = new_state;
              rb_no_excise_tax.CheckStateChanged += new System.EventHandler(rb_no_excise_tax_CheckStateChanged);
            }
          }
          else {
            // With no lines there is nothing to recalculate, so only the flag is saved.
            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name)) {
              Int32 row_no = 0;
              if (_head_list[0] != null) {
                _head_list[0].no_excise_tax = true;
                _ds_head.Tables[_head_table_name].Rows[row_no]["no_excise_tax"] = true;
                _ds_head.EndInit();
                _ds_head.AcceptChanges();

                Int32 res_id = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], row_no, 1, true, "Id", db.cn);
              }
            }
          }
        }
        else if (rb_no_excise_tax.Checked == false) {
          if (gridLines.Rows.Count > 0) {
            // Only No puts the box back to checked. Yes saves the flag as false but leaves
            // existing lines as they are, which is what the prompt warns about.
            if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Afgift kan ikke sættes på eksisterende linjer,\nfor at genskabe afgift på disse linjer skal\nde slettes og oprettes igen!\n\nEr du sikker på du vil have afgift på denne faktura?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
              rb_no_excise_tax.CheckStateChanged -= new System.EventHandler(rb_no_excise_tax_CheckStateChanged);
              Boolean new_state = true;
              rb_no_excise_tax.Enabled = true;
              rb_no_excise_tax.Checked = new_state;
              rb_no_excise_tax.CheckStateChanged += new System.EventHandler(rb_no_excise_tax_CheckStateChanged);
            }
            else {
              using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name)) {
                Int32 row_no = 0;
                if (_head_list[0] != null) {
                  _head_list[0].no_excise_tax = false;
                  _ds_head.Tables[_head_table_name].Rows[row_no]["no_excise_tax"] = false;
                  _ds_head.EndInit();
                  _ds_head.AcceptChanges();

                  Int32 res_id = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], row_no, 1, true, "Id", db.cn);
                }
              }
            }
          }
          else {
            // No lines exist, so the flag is saved without asking.
            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name)) {
              Int32 row_no = 0;
              if (_head_list[0] != null) {
                _head_list[0].no_excise_tax = false;
                _ds_head.Tables[_head_table_name].Rows[row_no]["no_excise_tax"] = false;
                _ds_head.EndInit();
                _ds_head.AcceptChanges();

                Int32 res_id = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], row_no, 1, true, "Id", db.cn);
              }
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Tab 0 is the order list: search is enabled with F5, the line update group is hidden and the
    /// bundle discount field is disabled. Any other tab, or no selected tab, sets the reverse.
    /// </summary>
    private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e) {
      if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index == 0) {
        ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
        ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
        local_menu.Groups["upd_lines"].Visible = false;
        tbBundRabatPct.Enabled = false; 
      }
      else {
        ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
        ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = System.Windows.Forms.Shortcut.None;
        local_menu.Groups["upd_lines"].Visible = true;
        tbBundRabatPct.Enabled = true;
      }
    }
    /// <summary>
    /// The splitter is collapsed for every menu item before the key is dispatched. Keys not listed
    /// below do nothing else.
    /// </summary>
    private void local_menu_ItemClick(object sender, ItemEventArgs e) {
      local_menu_splitter.Collapsed = true;

      switch (e.Item.Key) {
        // -- sales order
        case "list_to_excel":
          //eksport til excel 
          if (grid_sales_order_list.ActiveRow != null) {
            // Export needs an active row in the order list grid, but the file contains the grid, not
            // just that row.
            Boolean isActiveRowDefined2 = grid_sales_order_list.ActiveRow.Index != -1;
            if (isActiveRowDefined2) {
              _runWaitForm = new SplashScreen.CWaitFormSmall();
              // Start a modeless dialog 
              _runWaitForm.Show();
              _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
              _runWaitForm.settext1("Eksporter til Excel", 5);
              String exportPath = "";
              // Grid_export.excel returns the written file's path by reference. The path is only
              // used when the export returns true, and Process.Start opens it with the program
              // associated with the file type.
              if (Landaro.Utilities.Grid_export.excel(grid_sales_order_list, ref exportPath)) {
                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                if (Landaro.Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                  System.Diagnostics.Process.Start(exportPath);
              }
              else
                _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
              _runWaitForm.CloseWaitForm(100);
              _runWaitForm.Dispose();

            }
          }
          break;
        // Same flow as the order list export, applied to the lines grid.
        case "lines_to_excel":
          //eksport til excel
          if (gridLines.ActiveRow != null) {
            Boolean isActiveRowDefined2 = gridLines.ActiveRow.Index != -1;
            if (isActiveRowDefined2) {
              _runWaitForm = new SplashScreen.CWaitFormSmall();
              // Start a modeless dialog 
              _runWaitForm.Show();
              _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
              _runWaitForm.settext1("Eksporter til Excel", 5);
              String exportPath = "";
              if (Landaro.Utilities.Grid_export.excel(gridLines, ref exportPath)) {
                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                if (Landaro.Utilities.MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                  System.Diagnostics.Process.Start(exportPath);
              }
              else
                _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
              _runWaitForm.CloseWaitForm(100);
              _runWaitForm.Dispose();
            }
          }
          break;
        case "upd_line_prices":
          upd_line_prices(true);
          break;
        // Copying works only from the list tab, index 0. On any other tab the user is told to save
        // and unload the document first.
        case "copy_order":  // - kopier den aktuelle ordre
          //Requirement is to copy the order into a new order.
          if (mcTab.ActiveTab.Index == 0) {
            //get the selected order -used to copy
            if (grid_sales_order_list.ActiveRow != null) {
              Boolean isActiveRowDefined = grid_sales_order_list.ActiveRow.Index >= 0;
              if (isActiveRowDefined) {
                using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name)) {
                  int fakhvd_id = 0;
                  // A missing or non-numeric id leaves fakhvd_id at 0, and the copy is then
                  // skipped without a message.
                  int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out fakhvd_id);
                  if (fakhvd_id > 0) {
                    String locking_user = "";
                    // The copy is refused while the source voucher is locked, and the message
                    // names the locking user.
                    Boolean is_bilag_locked = Landaro.DAL.DBBilagFunc.is_bilag_closed_WOC(_head_table_name, fakhvd_id, out locking_user, db.cn);
                    if (!is_bilag_locked) {
                      // Open the wait form
                      CWaitFormSmall dlg = new CWaitFormSmall();
                      // Start a modeless dialog 
                      dlg.Show();
                      dlg.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                      //Get the next Id
                      int res_id = 0;
                      // The next number from the "Temp"/"Salg" series for GlobalVar.ActiveId
                      // becomes BilagsNr of the new head and of every copied line.
                      int next_voucher_id = Landaro.DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", db.da);
                      // Written to Bilagstype on the new head and on every copied line.
                      int i_Salg = 4;
                      try {
                        //update headline
                        dlg.settext1("Fakturahoved..");
                        // Only row 0 of the source head is read, so the source id must return at
                        // least one row.
                        DataTable dt = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(fakhvd_id, db.da);
                        Int32 debitur_nr_temp = 0;
                        if (dt.Rows[0]["BilagsNr"] != DBNull.Value) int.TryParse(dt.Rows[0]["BilagsNr"].ToString(), out debitur_nr_temp);
                        // The source head's bundle discount is passed to every line's stock
                        // posting. DBNull leaves it at 0.
                        decimal BundRabatPct = 0.00M;
                        if (dt.Rows[0]["BundRabatPct"] != DBNull.Value) decimal.TryParse(dt.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);
                        // The copy gets a new voucher type and number, today's date as voucher,
                        // due and delivery date, and the created status with status id 0.
                        dt.Rows[0]["Bilagstype"] = i_Salg;
                        dt.Rows[0]["BilagsNr"] = next_voucher_id;
                        dt.Rows[0]["BilagsDato"] = DateTime.Now;
                        dt.Rows[0]["ForfaldsDato"] = DateTime.Now;
                        dt.Rows[0]["LeveringsDato"] = DateTime.Now;
                        dt.Rows[0]["OrdreStatus"] = "Oprettet";
                        dt.Rows[0]["OrdreStatus_id"] = 0; // "oprettet"
                        // AcceptChanges runs before DoInsert_WOC, which inserts row 0 and returns
                        // the new head id. That id becomes FakHvd_id of every copied line.
                        dt.AcceptChanges();
                        // Customer, currency, rate and tax code are read once from the head and
                        // passed unchanged to each line's posting. DBNull gives an empty string or
                        // 0.
                        String FakKundeNr = (dt.Rows[0]["FakKundeNr"] != System.DBNull.Value ? dt.Rows[0]["FakKundeNr"].ToString() : "");
                        String FakKundeNavn = (dt.Rows[0]["FakKundeNavn"] != System.DBNull.Value ? dt.Rows[0]["FakKundeNavn"].ToString() : "");
                        String Valuta = (dt.Rows[0]["Valuta"] != System.DBNull.Value ? dt.Rows[0]["Valuta"].ToString() : "");
                        Decimal Kurs = (dt.Rows[0]["Kurs"] != System.DBNull.Value ? (decimal)dt.Rows[0]["Kurs"] : 0.00M);
                        Int32 tax_code = (dt.Rows[0]["tax_code"] != System.DBNull.Value ? (int)dt.Rows[0]["tax_code"] : 0);
                        res_id = ToolLib.DbFunctionsAll.DoInsert_WOC(dt, 0, 1, true, db.cn);
                        // After the first failed posting, later lines get no posting and store
                        // identification_id 0, but they are still copied.
                        Boolean inven_ok = true;
                        //update lines
                        DataTable dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(fakhvd_id, db.da);
                        Int32 linecounter = 0;
                        Int32 dt_lines_cnt = dt_lines.Rows.Count;
                        // Each source row is rewritten in place before the bulk copy. For antal 5,
                        // OrdreAntal, LevAntal, RestAntal and LevAntal_tmp become 5, while
                        // FakAntal and FlgseddelAntal become 0.
                        foreach (DataRow dr in dt_lines.Rows) {
                          linecounter = linecounter + 1;
                          dlg.settext1("Opretter linje - [ Behandler Linje " + linecounter + "/" + dt_lines_cnt + "]..");
                          _FakturaLineTypes_now = FakturaLineTypes.Normal;
                          // LinieType is unboxed as Int16 and LagerKode as int before the enum
                          // casts, so those columns must hold exactly those types.
                          if (dr["LinieType"] != System.DBNull.Value) _FakturaLineTypes_now = (FakturaLineTypes)((Int16)dr["LinieType"]);
                          decimal antalVal = (dr["antal"] != System.DBNull.Value ? (decimal)dr["antal"] : 0.00M);
                          dr["Bilagstype"] = i_Salg;
                          dr["BilagsNr"] = next_voucher_id;
                          dr["OrdreAntal"] = antalVal;
                          dr["LevAntal"] = antalVal;
                          dr["RestAntal"] = antalVal;
                          dr["FakAntal"] = 0;
                          dr["FlgseddelAntal"] = 0;
                          dr["LevAntal_tmp"] = antalVal;
                          dr["FakHvd_id"] = res_id;
                          Lagerkoder lagerkode = Lagerkoder.Ingen;
                          if (dr["LagerKode"] != System.DBNull.Value) lagerkode = (Landaro.Utilities.Lagerkoder)((int)dr["LagerKode"]);
                          _identification_id = 0;
                          if (inven_ok) {
                            // Only Normal lines whose stock code is Lager or Prod get a stock
                            // posting. Text or other lines keep identification_id 0.
                            if (_FakturaLineTypes_now == FakturaLineTypes.Normal && (lagerkode == Lagerkoder.Lager || lagerkode == Lagerkoder.Prod)) {
                              Landaro.Utilities.order_processing reserved_as_toogle = Landaro.Utilities.order_processing.standart;
                              _identification_id = 0;
                              inven_ok = Landaro.Functions.module_functions.create_inven_transactions_from_order_lines(
                                dr
                                , true
                                , reserved_as_toogle
                                , BundRabatPct
                                , ref _identification_id
                                , FakKundeNr
                                , FakKundeNavn
                                , 0
                                , Valuta
                                , Kurs
                                , tax_code
                                , db.da
                                , db.cn
                                , false
                                );
                            }
                          }
                          // Stored on the row so the catch below can find and delete this line's
                          // posting.
                          dr["identification_id"] = _identification_id;
                          //cost update
                          decimal cost_price = 0.00M;
                          // Avance and list_price are parsed again from their text. DBNull gives
                          // an empty string, which parses to 0, so the bulk copy always receives a
                          // decimal.
                          decimal.TryParse(dr["Avance"].ToString(), out cost_price);
                          dr["Avance"] = cost_price;
                          //inv cost update
                          decimal inv_cost = 0.00M;
                          decimal.TryParse(dr["list_price"].ToString(), out inv_cost);
                          dr["list_price"] = inv_cost;
                        }
                        // Set only after WriteToServer returns, so the catch can tell whether the
                        // rows reached the server.
                        Boolean lines_written = false;
                        try {
                          using (SqlBulkCopy sqlBulkCopy = new SqlBulkCopy(db.cn)) {
                            // The destination is the loaded table's own name, and each column is
                            // mapped to a column of the same name. The DataTable's columns must
                            // therefore exist in the destination table.
                            sqlBulkCopy.DestinationTableName = dt_lines.TableName;
                            foreach (System.Object col in dt_lines.Columns)
                              sqlBulkCopy.ColumnMappings.Add(col.ToString(), col.ToString());
                            sqlBulkCopy.WriteToServer(dt_lines);
                            lines_written = true;
                          }
                          // The wait form closes before the inventory update and the confirmation
                          // box, so the box is not covered by it.
                          dlg.CloseWaitForm(10);
                          dlg.Dispose();
                          Landaro.Functions.module_functions.update_inventory_from_inven_transactions(res_id, "FAKLIN_TMP", db.da); //why here?, locks failing insrting faklin_tmp if in transaction
                          Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Dokument bliver kopieret til nyt nummer: " + next_voucher_id.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch (System.Exception ex) {
                          // A copy whose lines were not written is undone: the stock postings of
                          // its lines and its head go again.
                          if (!lines_written) {
                            // Undoes the copy when the lines were not written: every nonzero
                            // identification_id has its stock postings deleted, and the inserted
                            // head row is deleted by "id". If the lines were written and a later
                            // step threw, nothing is undone and only the error is shown.
                            foreach (DataRow line_row in dt_lines.Rows)
                              if (Convert.ToInt64(line_row["identification_id"]) != 0) Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(Convert.ToInt64(line_row["identification_id"]), db.da);
                            ToolLib.DbFunctionsAll.DoDelete_WOC(dt, 0, "id", db.cn);
                          }
                          // The IsDisposed check keeps a wait form that was already closed on the
                          // success path from being closed again.
                          if (!dlg.IsDisposed) { dlg.CloseWaitForm(10); dlg.Dispose(); }
                          Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", "Bilaget kunne ikke kopieres, fejl i linje opdatering!\n\n" + ex.Message + " " + ex.Data + " " + ex.InnerException,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Both lists are reloaded after success and after a caught line failure.
                        // The order list keeps the active row's ListIndex.
                        get_data(db.da);
                        get_data_list(grid_sales_order_list.ActiveRow.ListIndex, db.da);
                      }
                      catch (System.Exception ex) {
                        if (!dlg.IsDisposed) { dlg.CloseWaitForm(10); dlg.Dispose(); }
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                    }
                    else {
                      Landaro.Utilities.MessageBoxLandaroUtil.Show("Låsning!", "Dokument er låst af " + locking_user + "\n\nTryk Refresh, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                  }
                }
              }
            }
            else {
              Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Ingen linje aktiv!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
          else {
            Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel", "Dokument må ikke være indlæst, udfør gem og udlæs og prøv igen", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          break;
      }
    }
    /// <summary>
    /// Every change to the splitter's collapsed state first calls remove_tmp_row(true).
    /// </summary>
    void local_menu_splitter_CollapsedChanging(object sender, System.EventArgs e) {
      remove_tmp_row(true);
    }
    /// <summary>
    /// On leaving the billing postal code field, the city is looked up by the code. An empty field
    /// leaves the city text unchanged.
    /// </summary>
    private void tbFakPostNr_Leave(object sender, EventArgs e) {
      if (tbFakPostNr.Text != string.Empty) {
        tbFakBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
      }
    }
    /// <summary>
    /// Same lookup for the delivery postal code and city.
    /// </summary>
    private void tbLevPostNr_Leave(object sender, EventArgs e) {
      if (tbLevPostNr.Text != string.Empty) {
        tbLevBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
      }
    }
  }
}
