/*
 * Sends the current work order to the Reeft connector, refreshes item-line prices from the product
 * table, and recalculates a single grid line's price, markup, excise and VAT. Both send methods
 * first call Remove_tmp_line, commit pending edits through submit_changes, and recompute header
 * totals when exactly one list row is selected, so the export follows the latest edits.
 * send_to_reeft reads the header back from the database and writes the sync flag there.
 * send_to_reeft_optimized sends the in-memory current_wo_tmp_header with the cached debtor,
 * employee and department lists, and sets the flag only on that object. upd_line_prices changes
 * the line objects of current_wo_tmp_header and commits them once through submit_changes, while
 * BeregnLinje works directly on grid cells and uses the cal_line field to block re-entry while it
 * writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Linq;
using System.Media;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Win32;
using Z.BulkOperations;


using SplashScreen;
using ToolLib;

using GlobalCacheAll;
using Landaro;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Data_class;
using Landaro.Utilities.Data_class.WO;
using Landaro.BusinessLogic;

using Landaro.Reports;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.ThirdParty.Reeft;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when all of these hold: the sync checkbox is ticked, exactly one
        /// header row is found for the order number, a Reeft folder is configured, and
        /// landaro_2_reeft.wo_head reports success. Every other outcome returns false. The caller's
        /// adapter and connection are used only when both are non-null. _only_lines is passed
        /// straight through to wo_head.
        /// </summary>
        private bool send_to_reeft(SqlDataAdapter da, SqlConnection cn, Landaro.Utilities.mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            // Stays false unless both the export and the database flag update complete, because
            // the catch below does not touch it.
            bool _is_sync = false;
            if (checkbox_sync_to_mobil.Checked == true)
            {
                // Focus moves off the grids and pending edits are committed before anything is
                // read or exported, so the order reflects what the user has just typed.
                this.Remove_tmp_line();

                tcThisBilag.Focus();
                submit_changes(wo_detail);
                // Header totals are recomputed only when the list has an active row and exactly
                // one selected row. With none or several selected, the stored totals are used as
                // they are.
                if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1) this.Calc_and_upd_header_total();

                int bot_type = 0;
                int this_bilag_no = 0;

                try
                {
                    bot_type = cbBilagsType.SelectedIndex;
                    // A non-numeric order number throws here. The catch below logs it and shows a
                    // warning, and nothing is sent.
                    this_bilag_no = Convert.ToInt32(tbBilagsNr.Text);

                    // If either argument is null, a db_conn owned by this call serves both the
                    // read and the flag update, and it is disposed at the end of its using block.
                    if (da != null && cn != null)
                    {
                        // The export continues only when exactly one header row comes back. Zero
                        // or duplicate matches send nothing, show no message and return false.
                        DataTable myTable = db_work_order_func.get_OPGHVD_TMP(0, this_bilag_no, da);
                        if (myTable.Rows.Count == 1)
                        {
                            // An empty folder setting stops the export with a stop warning.
                            // Because the row-count check comes first, that warning appears only
                            // when the header was found.
                            if (workorder_settings.wo_landaro_2_reeft_folder != "")
                            {
                                // The database sync flag is written only after wo_head returns
                                // true. A false result leaves the flag untouched and returns false
                                // without any message.
                                if (landaro_2_reeft.wo_head(myTable, _only_lines))
                                {                             
                                    // The checkbox value passed here is always true, because of
                                    // the guard at the top of the method.
                                    db_work_order_func.upd_work_order_mobil_sync_is_sync(this_bilag_no, checkbox_sync_to_mobil.Checked, da, cn);
                                    _is_sync = true;
             
                                    // This flag suppresses only the success popup. The folder
                                    // warning and the exception warning still appear.
                                    if (_show_message_box)
                                    {
                                        // Action values other than send and update show no success
                                        // message, even when the export succeeded.
                                        if (_action == Landaro.Utilities.mobile_work_order_action.send)
                                            MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + this_bilag_no.ToString() + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else if (_action == Landaro.Utilities.mobile_work_order_action.update)
                                            MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + this_bilag_no.ToString() + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Stop);                            
                            }
                        }
                    }
                    else
                    {                     
                        // Runs the same steps as the branch above, over a connection opened and
                        // closed by this method.
                        using (db_conn _cn = new db_conn(this.Name))
                        {
                            DataTable myTable = db_work_order_func.get_OPGHVD_TMP(0, this_bilag_no, _cn.da);
                            if (myTable.Rows.Count == 1)
                            {
                                if (workorder_settings.wo_landaro_2_reeft_folder != "")
                                {
                                    if (landaro_2_reeft.wo_head(myTable, _only_lines))
                                    {
                                        db_work_order_func.upd_work_order_mobil_sync_is_sync(this_bilag_no, checkbox_sync_to_mobil.Checked, _cn.da, _cn.cn);
                                        _is_sync = true;

                                        if (_show_message_box)
                                        {
                                            if (_action == Landaro.Utilities.mobile_work_order_action.send)
                                                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + this_bilag_no.ToString() + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else if (_action == Landaro.Utilities.mobile_work_order_action.update)
                                                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + this_bilag_no.ToString() + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                        }
                    }                    
                }
                catch (Exception ex)
                {                    
                    // Any exception in the try is caught, logged and reported here, including one
                    // from the number conversion, the database read, the export or the flag
                    // update. The log key is DateTime.Now as text with slashes and spaces turned
                    // into underscores and colons removed.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs send_to_reeft", ex, "is_archive: " + is_archive.ToString());
                    MessageBoxLandaroUtil.Show("Advarsel!", "Arbejdsordre kunne ikke sendes til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    bot_type = cbBilagsType.SelectedIndex;
                    this_bilag_no = 0;
                }
            }
            else
            {
                // With the checkbox unticked, nothing is committed or sent, and the method returns
                // false.
                MessageBoxLandaroUtil.Show("Information!", "Mobil app synkronisering mangler markering", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return _is_sync;
        }

        /// <summary>
        /// Sends the in-memory header object instead of re-reading it from the database, so no
        /// adapter or connection is needed. On success it sets is_sync_to_mobil only on
        /// current_wo_tmp_header, and this method makes no database call. The result, message and
        /// exception rules match send_to_reeft.
        /// </summary>
        private bool send_to_reeft_optimized(Landaro.Utilities.mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            bool _is_sync = false;
            if (checkbox_sync_to_mobil.Checked == true)
            {
                this.Remove_tmp_line();

                tcThisBilag.Focus();
                submit_changes(wo_detail);
                if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1) this.Calc_and_upd_header_total();

                int bot_type = 0;
                int this_bilag_no = 0;

                try
                {
                    bot_type = cbBilagsType.SelectedIndex;
                    // The order number is used only in the success message here. Non-numeric text
                    // still throws into the catch, so nothing is sent.
                    this_bilag_no = Convert.ToInt32(tbBilagsNr.Text);

                    // A null current header skips the export without any message, and the method
                    // returns false.
                    if (current_wo_tmp_header != null)
                    {
                        if (workorder_settings.wo_landaro_2_reeft_folder != "")
                        {
                            if (landaro_2_reeft.wo_head_optimized(current_wo_tmp_header, list_debtors, list_employees, list_department, _only_lines))
                            {                            
                                // Set only after wo_head_optimized succeeds. Under the checkbox
                                // guard the stored value is always true.
                                current_wo_tmp_header.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;
                                _is_sync = true;

                                if (_show_message_box)
                                {
                                    if (_action == Landaro.Utilities.mobile_work_order_action.send)
                                        MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + this_bilag_no.ToString() + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else if (_action == Landaro.Utilities.mobile_work_order_action.update)
                                        MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + this_bilag_no.ToString() + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }

                    
                }
                catch (Exception ex)
                {
                    // Same logging and warning as send_to_reeft, tagged with this method's name.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs send_to_reeft_optimized", ex, "is_archive: " + is_archive.ToString());
                    MessageBoxLandaroUtil.Show("Advarsel!", "Arbejdsordre kunne ikke sendes til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    bot_type = cbBilagsType.SelectedIndex;
                    this_bilag_no = 0;
                }
            }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "Mobil app synkronisering mangler markering", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return _is_sync;
        }

        /// <summary>
        /// Re-prices item lines of current_wo_tmp_header from the product table after the user
        /// confirms which prices to refresh. The dialog's three checkboxes start from the
        /// before-booking sales settings. The user's choices live only in locals for this run, so
        /// the settings themselves are not changed here. With no rows in grid_lines nothing happens
        /// at all. When the dialog is cancelled, focus is still moved and the header total and list
        /// view are still refreshed.
        /// </summary>
        private void upd_line_prices(bool keep_focus_on_grid)
        {
            grid_list.Focus();
            Remove_tmp_line();

            // The emptiness check looks at the grid, while the loop below walks
            // current_wo_tmp_header.Work_order_tmp_lines.
            if (grid_lines.Rows.Count != 0)
            {
                bool upd_cost = Landaro.Parameters.sales_settings.upd_cost_prices_before_book;
                bool upd_list = Landaro.Parameters.sales_settings.upd_list_prices_before_book;
                bool upd_sales = Landaro.Parameters.sales_settings.upd_sales_prices_before_book;

                DialogResult result =  System.Windows.Forms.DialogResult.None;
                using (Landaro.Functions.Prompt_upd_line_prices fs = new Landaro.Functions.Prompt_upd_line_prices())
                {
                    fs.cb_cost_price.Checked = upd_cost;
                    fs.cb_list_price.Checked = upd_list;
                    fs.cb_sales_price.Checked = upd_sales;

                    // The checkbox states are read back whatever the dialog result, but they are
                    // used only when the result is OK.
                    result = fs.ShowDialog();

                    upd_cost = fs.cb_cost_price.Checked;
                    upd_list = fs.cb_list_price.Checked;
                    upd_sales = fs.cb_sales_price.Checked;
                }

                if (result == DialogResult.OK)
                {
                    // The finally block closes and disposes the wait form even if pricing throws.
                    // There is no catch, so the exception reaches the caller and the focus and
                    // refresh steps after the block are skipped.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                    _runWaitForm.settext1("Opdatere priserne på linjerne");
                    try
                    {

                    UltraGridBand _linie_band_0 = grid_lines.DisplayLayout.Bands[0];

                    foreach (Work_order_tmp_lines itm in current_wo_tmp_header.Work_order_tmp_lines)
                    {
                        // Only lines whose LinieType is 1 and that carry a product number are
                        // repriced. All other lines keep their prices, markup and totals
                        // untouched.
                        if (itm.LinieType.Value == 1)
                        {
                            if (String.IsNullOrEmpty(itm.VareNr) == false)
                            {
                                // A separate db_conn is opened and disposed for each qualifying
                                // line, so ten item lines mean ten connections and ten product
                                // lookups.
                                using (Landaro.DAL.db_conn _cn = new db_conn(this.Name))
                                {
                                    DataTable orderTable = db_products_func.get_product_by_no(itm.VareNr, false, _cn.da, _cn.cn);
                                    // An unknown product number leaves that line exactly as it
                                    // was.
                                    if (orderTable.Rows.Count > 0)
                                    {
                                        List<DataColumn> listOfHeaders = new List<DataColumn>();

                                        if (upd_cost == true)
                                        {
                                            // The text of the cell is parsed with
                                            // decimal.TryParse, so DBNull or unparsable text gives
                                            // 0. A zero product price never overwrites the line;
                                            // for example, StdKost 0 keeps a line cost of 45.00.
                                            object vareKostPrisSupplObject = orderTable.Rows[0]["StdKost"];
                                            decimal vareKostPrisSuppl = 0;
                                            decimal.TryParse(Convert.ToString(vareKostPrisSupplObject), out vareKostPrisSuppl);

                                            if (itm.VareKøbsPris != vareKostPrisSuppl && vareKostPrisSuppl != 0) itm.VareKøbsPris = vareKostPrisSuppl;
                                        }

                                        if (upd_list == true)
                                        {
                                            // The list price comes from the StdKostDiscount column
                                            // and follows the same zero rule as the cost price.
                                            object listPrisObject = orderTable.Rows[0]["StdKostDiscount"];
                                            decimal listPris = 0;
                                            decimal.TryParse(Convert.ToString(listPrisObject), out listPris);

                                            if (itm.list_price != listPris && listPris != 0) itm.list_price = listPris;
                                        }

                                        if (upd_sales == true)
                                        {
                                            // The sales price comes from StdSalg, with the same
                                            // zero rule.
                                            object salesObject = orderTable.Rows[0]["StdSalg"];
                                            decimal salesPris = 0;
                                            decimal.TryParse(Convert.ToString(salesObject), out salesPris);

                                            if (itm.Pris != salesPris && salesPris != 0) itm.Pris = salesPris;
                                        }

                                        // Markup is recomputed for every repriced line, even when
                                        // no price changed. It is taken from cost or list price
                                        // according to cal_avance_from. Example: Pris 150 and cost
                                        // 100 give (150 / 100 − 1) × 100 = 50. A zero or negative
                                        // base gives 100. Any other cal_avance_from value leaves
                                        // markup at 0.
                                        decimal newAvance = 0.00M;
                                        if (newAvance == 0.00M)
                                        {
                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (itm.VareKøbsPris > 0.00M) newAvance = ((itm.Pris / itm.VareKøbsPris) - 1) * 100;
                                                else newAvance = (decimal)100.00;
                                            }
                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (itm.list_price > 0.00M) newAvance = ((itm.Pris / itm.list_price) - 1) * 100;
                                                else newAvance = (decimal)100.00;
                                            }
                                        }

                                        // Markup is stored first; then the line total, excise and
                                        // VAT helpers run in that order. The excise helper also
                                        // receives the header.
                                        itm.avance = newAvance;
                                        Landaro.Utilities.order_calculate.calc_workorder_line_total(itm);
                                        Landaro.Utilities.order_calculate.calc_workorder_line_excise_total(current_wo_tmp_header, itm); 
                                        Landaro.Utilities.order_calculate.calc_workorder_vat_total(itm, true);                                        
                                    }
                                }
                            }
                        }
                    }


                    // The changed line objects are committed once, after all lines are processed,
                    // rather than after each line.
                    submit_changes(wo_detail);


                    _runWaitForm.settext1("Priserne på linjerne er opdateret..", 200);
                    }
                    finally
                    {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    }
                }


                // keep_focus_on_grid decides whether focus ends on grid_list or on tbFakNavn.
                if (keep_focus_on_grid == true) grid_list.Focus();
                else tbFakNavn.Focus();

                // Runs after both a confirmed and a cancelled dialog.
                this.Calc_and_upd_header_total();
                this.refresh_wo_listview(true, true, "ToolClick_refresh", true);
            }
        }

        /// <summary>
        /// Looks up an employee's username in the cached list_employees by Id. An unknown Id makes
        /// FirstOrDefault return null, so the Username access throws. The catch turns that case,
        /// and a null list, into an empty string. A null or empty username also yields an empty
        /// string. Duplicate Ids resolve to the first match.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string author_of_lock = "";
            try
            {
                string authorOfLockFromOpghdMobilListOfEmployees = list_employees.Where(emp => emp.Id == _medarbejderId).FirstOrDefault().Username;
                if (String.IsNullOrEmpty(authorOfLockFromOpghdMobilListOfEmployees) == false)
                {
                    author_of_lock = authorOfLockFromOpghdMobilListOfEmployees;
                }
            }
            catch 
            {
                author_of_lock = "";
            }

            return author_of_lock;         
        }

        /// <summary>
        /// Walks leftwards through visible positions, starting at the position of last_col_start,
        /// and returns the key of the first column that is both visible and a tab stop. The start
        /// column is returned when it qualifies itself. Example: if the start column is at position
        /// 12 and hidden, position 11 is checked next. last_col_start must name a column of band 0,
        /// and the loop ends only once a qualifying column is found.
        /// </summary>
        private string find_last_line_column(string last_col_start)
        {
            UltraGridBand _linie_band_0 = grid_lines.DisplayLayout.Bands[0];            
            
            string column_key = last_col_start;
            int column_idx = _linie_band_0.Columns[column_key].Index;

            int pos_last_col = _linie_band_0.Columns[column_key].Header.VisiblePosition;

            bool last_running = false;
            while (last_running == false)
            {                
                // Finds the column at the current visible position. If no column sits there,
                // column_key keeps its previous value and that column is tested again.
                foreach (UltraGridColumn tmpColumn in _linie_band_0.Columns)
                {                    
                    if (tmpColumn.Header.VisiblePosition == pos_last_col)
                    {
                        column_idx = tmpColumn.Index;
                        column_key = _linie_band_0.Columns[column_idx].Key.ToString();
                        break;
                    }
                }


                if (_linie_band_0.Columns.Exists(column_key) &&
                    _linie_band_0.Columns[column_key].Hidden == false &&
                    _linie_band_0.Columns[column_key].TabStop == true)
                {
                    last_running = true;
                }
         
                // Moving one position left each pass keeps the search going right to left.
                pos_last_col--;
            }

            return column_key;
        }

        /// <summary>
        /// Recalculates the active grid line from its cells. It either derives the sales price from
        /// the markup or the markup from the price, then gets the line total, excise and VAT from
        /// GlobalFunctionsFunc. The results are written back to the row and to the line summary
        /// text boxes. cal_line is cleared while cells are written, so a call made during that time
        /// does nothing. It is set back to true on normal exit and in the outer catch. Nothing
        /// happens without an active row, or when Antal or Pris is empty.
        /// </summary>
        private void BeregnLinje(cal_line_approach _approach)
        {
            decimal nyRabatPct = 0.00M;
            decimal nyAntal = 0.00M;
            decimal nyPris = 0.00M;
            decimal nyVareKøbsPris = 0.00M;
            decimal nyAvance = 0.00M;
            decimal nyListPris = 0.00M;
            decimal nyAfgiftPrEnhed = 0.00M;
            // Starts at -1 but is overwritten by int.TryParse below, which sets 0 when parsing
            // fails.
            int nyVareMomsKode = -1;
            decimal nyMomsProcent = 0.00M;

            decimal totalLinie = 0.00M;
            decimal momsPrLinie = 0.00M;
            decimal momsPligtigBeløb = 0.00M;

            decimal afgiftPrEnhed = 0.00M;
            decimal afgiftPrEnhedOmregnet = 0.00M;
            decimal afgiftPrLinje = 0.00M;
            decimal afgiftPrLinje_rv = 0.00M; 
            
            if (grid_lines.ActiveRow != null)
            {
                try
                {

                    if (grid_lines.ActiveRow.Cells["Antal"].Text != "" && grid_lines.ActiveRow.Cells["Pris"].Text != ""
                        && cal_line == true)
                    {
                        cal_line = false;

                        try
                        {
                            //#_discount_pct                            
                            if (grid_lines.ActiveRow.Cells["RabatPct"].Text != "" && ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["RabatPct"].Text))
                                decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Text, out nyRabatPct);
                            else grid_lines.ActiveRow.Cells["RabatPct"].Value = nyRabatPct;

                            // Each default is written only when the cell text is empty;
                            // non-numeric text stays and parses to zero below. Antal and Pris are
                            // already known to be non-empty here, so in practice only the other
                            // cells receive defaults.
                            if (grid_lines.ActiveRow.Cells["Antal"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Antal"].Text)) grid_lines.ActiveRow.Cells["Antal"].Value = nyAntal;
                            if (grid_lines.ActiveRow.Cells["Pris"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Pris"].Text)) grid_lines.ActiveRow.Cells["Pris"].Value = nyPris;

                            if (grid_lines.ActiveRow.Cells["VareKøbsPris"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text)) grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = nyVareKøbsPris;
                            if (grid_lines.ActiveRow.Cells["Avance"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Avance"].Text)) grid_lines.ActiveRow.Cells["Avance"].Value = nyAvance;
                            if (grid_lines.ActiveRow.Cells["list_price"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["list_price"].Text)) grid_lines.ActiveRow.Cells["list_price"].Value = nyListPris;
                            
                            if (grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text)) grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = nyAfgiftPrEnhed;
                            if (grid_lines.ActiveRow.Cells["MomsPct"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["MomsPct"].Text)) grid_lines.ActiveRow.Cells["MomsPct"].Value = nyMomsProcent;
                            if (grid_lines.ActiveRow.Cells["VareMomsKode"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareMomsKode"].Text)) grid_lines.ActiveRow.Cells["VareMomsKode"].Value = nyVareMomsKode;
                        }
                        catch (Exception ex)
                        {
                            // A failure while defaulting is logged, and the calculation goes on
                            // with whatever the cells hold.
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje (#_discount_pct)", ex, "is_archive: " + is_archive.ToString());
                        }

                        // Quantity, prices and markup are parsed from the displayed Text. Excise,
                        // VAT rate and VAT code are parsed from Value, so a null Value throws and
                        // falls to the outer catch, which restores cal_line.
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Text, out nyAntal);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Text, out nyPris);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text, out nyVareKøbsPris);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Text, out nyAvance);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Text, out nyListPris);

                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out nyAfgiftPrEnhed);

                        decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Value.ToString(), out nyMomsProcent);
                        int.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out nyVareMomsKode);

        

                        // The markup base is cost price or list price according to
                        // cal_avance_from. Any other setting leaves the base at zero.
                        decimal paaVaerdi = 0.00M;
                        string prisType = "";
                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            prisType = "Kostpris";
                            paaVaerdi = nyVareKøbsPris;
                        }
                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            prisType = "Listepris";
                            paaVaerdi = nyListPris;
                        }

                        // A zero base sets the Avance cell to 0 and leaves the typed price
                        // unchanged.
                        if (paaVaerdi != 0.00M)
                        {
                            // Example: base 80.00 with markup 25 gives 80 × 1.25 = 100.00.
                            // Rounding is to two decimals, away from zero, so 33.335 becomes
                            // 33.34. reAvance is the reverse: a price of 120 on base 80 gives (120
                            // / 80 − 1) × 100 = 50.
                            decimal salesPrice = Math.Round(paaVaerdi * (1.00M + (nyAvance / 100)), 2, MidpointRounding.AwayFromZero);

                            decimal reAvance = ((nyPris / paaVaerdi) - 1) * 100;

                            // With approach avance, the computed price is written and also used
                            // for the totals below. With approach total, the typed price stays and
                            // the markup it implies is written back. Other approaches change
                            // neither cell.
                            if (_approach == cal_line_approach.avance)
                            {
                                grid_lines.ActiveRow.Cells["Pris"].Value = salesPrice;
                                nyPris = salesPrice;
                            }

                            if (_approach == cal_line_approach.total)
                                grid_lines.ActiveRow.Cells["Avance"].Value = reAvance;
                        }
                        else
                        {
                            grid_lines.ActiveRow.Cells["Avance"].Value = 0.00M;
                        }

                        // The line subtotal and the per-line VAT figure come back through the ref
                        // parameters totalLinie and momsPrLinie.
                        GlobalFunctionsFunc.CalcTotalLine(nyAntal, nyPris, nyPris, nyRabatPct, ref totalLinie, ref momsPrLinie);                        

                        afgiftPrEnhed = System.Math.Round(nyAfgiftPrEnhed, 2, MidpointRounding.AwayFromZero);
                        afgiftPrEnhedOmregnet = 0.00M;
                        afgiftPrLinje = 0.00M;
                        afgiftPrLinje_rv = 0.00M;
                        // The unit excise is rounded to two decimals before the helper uses it
                        // with the form's kurs and kurs_label. The rounded input goes back to
                        // AfgiftPrEnhedRV, afgiftPrEnhedOmregnet goes to AfgiftPrEnhed, and the
                        // two line amounts go to AfgiftPrLine and AfgiftPrLineRV.
                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(nyAntal, afgiftPrEnhed, kurs, kurs_label, ref afgiftPrEnhedOmregnet, ref afgiftPrLinje, ref afgiftPrLinje_rv);

                        momsPligtigBeløb = 0.00m;
                        decimal momsFriBeløb = 0.00m;
                        decimal momsBeløb = 0.00m;
                        decimal beløbInklMoms = 0.00m;
                        // Of this helper's outputs, only momsBeløb is shown. The taxable-amount
                        // box is filled with totalLinie plus line excise, computed below.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(totalLinie, momsPrLinie, afgiftPrLinje, afgiftPrLinje_rv, nyVareMomsKode, nyMomsProcent, ref momsPligtigBeløb, ref momsFriBeløb, ref momsBeløb, ref beløbInklMoms);


                        grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = afgiftPrEnhedOmregnet;
                        grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = afgiftPrEnhed;
                        grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = afgiftPrLinje;
                        grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = afgiftPrLinje_rv;

                        tbAfgiftPrEnhed.Text = afgiftPrEnhedOmregnet.ToString("#,##0.00");
                        tbAfgiftPrLinje.Text = afgiftPrLinje.ToString("#,##0.00");

                        // Amounts are formatted with #,##0.00 in the current culture; for example,
                        // 1234.5 displays as 1,234.50 under comma grouping.
                        grid_lines.ActiveRow.Cells["Ialt"].Value = totalLinie;
                        tbLinjeSubtotal.Text = totalLinie.ToString("#,##0.00");
                        tbLinjeMomsPligtigBelob.Text = (totalLinie + afgiftPrLinje).ToString("#,##0.00");
                        tbLinjeMomsBelob.Text = momsBeløb.ToString("#,##0.00");
                        tbLinjeMomsProcent.Text = nyMomsProcent.ToString("#,##0.00");

                        // Re-arms the calculation on the normal path; the outer catch does the
                        // same when an exception escapes.
                        cal_line = true;
                    }
                }
                catch
                {
                    cal_line = true;
                }
            }
        }
    }
}
