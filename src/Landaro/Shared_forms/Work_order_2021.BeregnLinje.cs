/*
 * Recalculates and sends work order lines for a form that edits one work order: it reruns profit
 * calculation over all lines when the header's profit settings change, submits a LINQ to SQL
 * context, sends the current order to the mobile connector, looks up employee initials, finds a
 * grid column to move to, and recalculates the active grid line. The state these methods share is
 * CurrentWo_TmpHeader, CurrentWo_TmpLines and CurrentWo_TmpLine, the GridLines and Grid_list
 * grids, the *Check snapshot fields and the cal_line flag. A profit recalculation runs only when
 * the header differs from the last snapshot, and the snapshot is then refreshed. Both send methods
 * remove the temporary line and save the context before reading the header. BeregnLinje reads the
 * active row's cells, derives the price, markup, excise, VAT and totals, and writes them back to
 * the row, to the matching line entity and to the summary text boxes.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.LandaroWorkFlow;
using Landaro.Parameters;
using Landaro.ThirdParty.Reeft;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using EmailHelper;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinFormHtmlEditor;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Returns true when nothing needs doing, otherwise the result of
        /// WoFunctions.LoopLinesCalcProfit. The recalculation runs only when a header exists and
        /// one of three things holds: AvoidValueCheck is set; profit calculation is on and the
        /// price type or one of the four CalcLineProfit flags differs from its snapshot; or one of
        /// the four UseCalcLineProfit* flags differs from its snapshot. That last group counts even
        /// when UseCalcLineProfit is off.
        /// </summary>
        private bool LoopLinesCalclineProfit(bool AvoidValueCheck)
        {
            // The temporary line is removed on every call, whether or not a recalculation follows.
            RemoveTmpLine(false);
            bool value = true;
            if (this.CurrentWo_TmpHeader != null && (AvoidValueCheck || (this.CurrentWo_TmpHeader.UseCalcLineProfit.Value && (this.CalcLineProfitPriceTypeCheck != this.CurrentWo_TmpHeader.CalcLineProfitPriceType || this.CalcLineProfitProductCheck != this.CurrentWo_TmpHeader.CalcLineProfitProduct.Value || this.CalcLineProfitServicesCheck != this.CurrentWo_TmpHeader.CalcLineProfitServices.Value || this.CalcLineProfitCollectionCheck != this.CurrentWo_TmpHeader.CalcLineProfitCollection.Value || this.CalcLineProfitBOMCheck != this.CurrentWo_TmpHeader.CalcLineProfitBOM.Value)) || this.UseCalcLineProfitProductCheck != this.CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value || this.UseCalcLineProfitServicesCheck != this.CurrentWo_TmpHeader.UseCalcLineProfitServices.Value || this.UseCalcLineProfitCollectionCheck != this.CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value || this.UseCalcLineProfitBOMCheck != this.CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value))
            {
                // A new wait form is created on every run and passed to the loop, and it is closed
                // and disposed once the loop returns.
                this._runWaitForm = new Utilities.Loader.WaitFormSmall();
                this._runWaitForm.Show();
                value = WoFunctions.LoopLinesCalcProfit(this.WorkOrdersContext, this.CurrentWo_TmpHeader, this.CurrentWo_TmpHeader.Id, this._runWaitForm);
                // Copying every compared setting into the *Check fields means the next call
                // without AvoidValueCheck does nothing until one of those header settings changes
                // again.
                this.UseCalcLineProfitCheck = this.CurrentWo_TmpHeader.UseCalcLineProfit.Value;
                this.CalcLineProfitPriceTypeCheck = this.CurrentWo_TmpHeader.CalcLineProfitPriceType;
                this.CalcLineProfitProductCheck = this.CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                this.CalcLineProfitServicesCheck = this.CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                this.CalcLineProfitCollectionCheck = this.CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                this.CalcLineProfitBOMCheck = this.CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                this.UseCalcLineProfitProductCheck = this.CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value;
                this.UseCalcLineProfitServicesCheck = this.CurrentWo_TmpHeader.UseCalcLineProfitServices.Value;
                this.UseCalcLineProfitCollectionCheck = this.CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value;
                this.UseCalcLineProfitBOMCheck = this.CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value;
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
            }
            return value;
        }
        /// <summary>
        /// The button forces a full recalculation whatever the snapshot holds, and the returned
        /// result is ignored.
        /// </summary>
        private void BrnReCalcLineProfit_Click(object sender, EventArgs e)
        {
            LoopLinesCalclineProfit(true);
        }
        /// <summary>
        /// Returns true when the submit succeeds. On an optimistic concurrency conflict it writes
        /// the message to the console and returns false, and the pending changes stay in the
        /// context. Any other exception reaches the caller.
        /// </summary>
        private bool Submit_changes(DataContext DC)
        {
            try
            {
                DC.GetChangeSet();
                DC.SubmitChanges();
                return true;
            }
            catch (ChangeConflictException e)
            {
                DC.GetChangeSet();
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(e.Message);
                return false;
            }
        }
        /// <summary>
        /// When the flag is 0, the cell is activated, restored to its original value and refreshed.
        /// The method returns true only when the flag equals 1.
        /// </summary>
        private bool Validate_InvoiceCell(UltraGridCell current_Cell)
        {
            int Value_is_Valid = 1;
            if (Value_is_Valid == 0)
            {
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }
            return Value_is_Valid == 1;
        }
        /// <summary>
        /// Before sending, the temporary line is removed, focus is moved, and the context is saved.
        /// This lets the sender read the stored header row. The header total is recalculated only
        /// when exactly one list row is selected. The method returns true once the order is sent.
        /// </summary>
        private bool Send_to_reeft(SqlDataAdapter da, SqlConnection cn, mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            // Stays false unless the header export reports success, so a missing checkbox, a bad
            // order number, a missing or duplicated header row, or an empty folder setting all
            // give false.
            bool sent_to_reeft = false;
            if (this.checkbox_sync_to_mobil.Checked)
            {
                this.RemoveTmpLine(false);
                this.tcThisBilag.Focus();
                this.SaveWorkOrderContext();
                if ((this.Grid_list.ActiveRow != null) && (this.Grid_list.Selected.Rows.Count == 1))
                {
                    this.Calc_and_upd_header_total("send_to_reeft");
                }
                // A non-numeric order number makes Convert.ToInt32 throw, and the bare catch below
                // then ends the method quietly with false.
                int JobNummer = 0;
                try
                {
                    int CurrentType = this.cbBilagsType.SelectedIndex;
                    JobNummer = Convert.ToInt32(this.tbBilagsNr.Text);
                    // A caller-supplied adapter is used only when both it and the connection are
                    // non-null; otherwise the header is read through a db_conn that the using
                    // block disposes.
                    if ((da != null) && (cn != null))
                    {
                        DataTable sql = db_work_order_func.get_OPGHVD_TMP(0, JobNummer, da);
                        // Exactly one header row must match the order number; with zero rows or
                        // several, nothing is sent and no message is shown.
                        if (sql.Rows.Count == 1)
                        {
                            if (workorder_settings.wo_landaro_2_reeft_folder != "")
                            {
                                if (landaro_2_reeft.wo_head(sql, _only_lines))
                                {
                                    foreach (OPGLIN_TMP line in this.CurrentWo_TmpLines)
                                    {
                                        // Lines without a mobile id are marked as sent.
                                        if (line.mobil_id == "" || line.mobil_id == null)
                                        {
                                            line.mobil_id = "sent_to_reeft";
                                        }
                                    }
                                    sent_to_reeft = true;
                                    // The header flag gets the checkbox state, which is always
                                    // true here because of the check at the top. This change and
                                    // the line mobil_id changes happen in memory after
                                    // SaveWorkOrderContext has already run.
                                    this.CurrentWo_TmpHeader.is_sync_to_mobil = this.checkbox_sync_to_mobil.Checked;
                                    if (_show_message_box)
                                    {
                                        // A message appears only for the create and update
                                        // actions; any other action succeeds without one.
                                        if (_action == mobile_work_order_action.create)
                                        {
                                            LandaroMessageBox.Show("Arbejdsordre " + JobNummer + " er sendt til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (_action == mobile_work_order_action.update)
                                        {
                                            LandaroMessageBox.Show("Arbejdsordre " + JobNummer + " er sendt/opdateret til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        // Same steps as the branch above, using a connection opened for this
                        // lookup alone.
                        using (db_conn Dc = new db_conn(Name))
                        {
                            DataTable sql = db_work_order_func.get_OPGHVD_TMP(0, JobNummer, Dc.da);
                            if (sql.Rows.Count == 1)
                            {
                                if (workorder_settings.wo_landaro_2_reeft_folder != "")
                                {
                                    if (landaro_2_reeft.wo_head(sql, _only_lines))
                                    {
                                        foreach (OPGLIN_TMP line in this.CurrentWo_TmpLines)
                                        {
                                            if (line.mobil_id == "" || line.mobil_id == null)
                                            {
                                                line.mobil_id = "sent_to_reeft";
                                            }
                                        }
                                        sent_to_reeft = true;
                                        this.CurrentWo_TmpHeader.is_sync_to_mobil = this.checkbox_sync_to_mobil.Checked;
                                        if (_show_message_box)
                                        {
                                            if (_action == mobile_work_order_action.create)
                                            {
                                                LandaroMessageBox.Show("Arbejdsordre " + JobNummer + " er sendt til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else if (_action == mobile_work_order_action.update)
                                            {
                                                LandaroMessageBox.Show("Arbejdsordre " + JobNummer + " er sendt/opdateret til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception in the send steps, including one thrown by the export or the
                    // line loop, ends here without a message.
                    int CurrentType = this.cbBilagsType.SelectedIndex;
                    JobNummer = 0;
                }
            }
            else
            {
                LandaroMessageBox.Show("Mobil app synkronisering mangler markering", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return sent_to_reeft;
        }
        /// <summary>
        /// Unlike Send_to_reeft, this variant hands the in-memory header and lines, the customer
        /// list, employees and departments to wo_head_optimized instead of re-reading the header
        /// row from the database. It does not mark lines with a mobil_id.
        /// </summary>
        private bool Send_to_reeft_optimized(mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            bool sent_to_reeft = false;
            if (this.checkbox_sync_to_mobil.Checked)
            {
                this.RemoveTmpLine(false);
                this.tcThisBilag.Focus();
                this.SaveWorkOrderContext();
                if ((this.Grid_list.ActiveRow != null) && (this.Grid_list.Selected.Rows.Count == 1))
                {
                    this.Calc_and_upd_header_total("send_to_reeft_optimized");
                }
                int JobNummer = 0;
                try
                {
                    int CurrentType = this.cbBilagsType.SelectedIndex;
                    JobNummer = Convert.ToInt32(this.tbBilagsNr.Text);
                    // Nothing is sent when no header is loaded, and no message is shown in that
                    // case.
                    if (CurrentWo_TmpHeader != null)
                    {
                        if (workorder_settings.wo_landaro_2_reeft_folder != "")
                        {
                            // The customer list is rebuilt on every send and holds only active
                            // customers (is_active == 1) of the active company.
                            list_debtors = Functions.InMemoryLists.Customers().Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1).ToList();
                            if (landaro_2_reeft.wo_head_optimized(CurrentWo_TmpHeader, CurrentWo_TmpLines, list_debtors, this.list_employees, this.list_department, _only_lines))
                            {
                                this.CurrentWo_TmpHeader.is_sync_to_mobil = this.checkbox_sync_to_mobil.Checked;
                                if (_show_message_box)
                                {
                                    if (_action == mobile_work_order_action.create)
                                    {
                                        LandaroMessageBox.Show("Arbejdsordre " + JobNummer + " er sendt til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else if (_action == mobile_work_order_action.update)
                                    {
                                        LandaroMessageBox.Show("Arbejdsordre " + JobNummer + " er sendt/opdateret til Reeft!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                catch
                {
                    int CurrentType = this.cbBilagsType.SelectedIndex;
                    JobNummer = 0;
                }
            }
            else
            {
                LandaroMessageBox.Show("Mobil app synkronisering mangler markering", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return sent_to_reeft;
        }
        /// <summary>
        /// Returns the initials of the first employee whose Id matches. It returns an empty string
        /// when there is no match, when the initials are empty, or when the lookup throws, for
        /// example if list_employees is null.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string userName = "";
            try
            {
                var medarbejder = list_employees.Where(emp => emp.Id == _medarbejderId).FirstOrDefault();
                string MedarbejderInitials = "";
                if (medarbejder != null)
                {
                    MedarbejderInitials = medarbejder.Initials;
                }
                if (!string.IsNullOrEmpty(MedarbejderInitials))
                {
                    userName = MedarbejderInitials;
                }
            }
            catch
            {
                userName = "";
            }
            return userName;
        }
        /// <summary>
        /// Starts at the visible position of the given column and walks one position lower per
        /// pass, returning the key of the first column found that is neither hidden nor excluded
        /// from tab stops. If the start column qualifies, it is returned at once. Example: start at
        /// position 8 with position 8 hidden and position 7 visible with TabStop on, and the key at
        /// position 7 is returned. The start key must exist in band 0, or the indexer throws.
        /// </summary>
        private string Find_last_line_column(string last_col_start)
        {
            UltraGridBand band;
            band = this.GridLines.DisplayLayout.Bands[0];
            string last_col;
            string col_loop;
            last_col = last_col_start;
            col_loop = last_col;
            int column_index;
            column_index = band.Columns[last_col].Index;
            int col_visible_position;
            col_visible_position = band.Columns[last_col].Header.VisiblePosition;
            bool find_last_col;
            find_last_col = false;
            while (find_last_col != true)
            {
                // When no column sits at the current position, col_loop keeps the previous key and
                // that column is tested again.
                foreach (UltraGridColumn col in band.Columns)
                {
                    if (col.Header.VisiblePosition == col_visible_position)
                    {
                        column_index = col.Index;
                        col_loop = band.Columns[column_index].Key.ToString();
                        break;
                    }
                }
                if ((band.Columns.Exists(col_loop) == true) && (band.Columns[col_loop].Hidden == false) && (band.Columns[col_loop].TabStop == true))
                {
                    find_last_col = true;
                }
                col_visible_position -= 1;
            }
            return col_loop;
        }
        /// <summary>
        /// Recalculates the active GridLines row from its cells. Depending on _approach, it either
        /// derives the sale price from the markup or the markup from the sale price, and then
        /// computes excise, VAT and line totals. UpdateControls set to false writes only to the
        /// grid and the line entity and leaves the summary text boxes untouched.
        /// </summary>
        private void BeregnLinje(cal_line_approach _approach, bool UpdateControls = true)
        {
            decimal Rabat = 0.00M;
            decimal VareAntal = 0.00M;
            decimal VarePriceVarePrisEnhedRV = 0.00M;
            decimal Pris = 0.00M;
            decimal VareKøbsPris = 0.00M;
            decimal Avance = 0.00M;
            decimal VareListPrice = 0.00M;
            decimal VareAfgiftPrisRV = 0.00M;
            decimal MomsProcent = 0.00M;
            int vare_moms_kode = -1;
            decimal result_profit = 0.00M;
            if (this.GridLines.ActiveRow != null)
            {
                try
                {
                    // Runs only when quantity and sale price are both filled in and no calculation
                    // is already in progress. Clearing cal_line makes any call that arrives while
                    // the cells are being written return without doing anything.
                    if (this.GridLines.ActiveRow.Cells["Antal"].Text != "" && this.GridLines.ActiveRow.Cells["PrisRV"].Text != "" && this.cal_line)
                    {
                        this.cal_line = false;
                        try
                        {
                            // A discount that is non-numeric or blank is replaced by 0 in the cell
                            // and used as 0.
                            if (this.GridLines.ActiveRow.Cells["RabatPct"].Text != "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["RabatPct"].Text) == true)
                            {
                                decimal.TryParse(this.GridLines.ActiveRow.Cells["RabatPct"].Text, out Rabat);
                            }
                            else
                            {
                                this.GridLines.ActiveRow.Cells["RabatPct"].Value = Rabat;
                            }
                            // Blank cells are filled with defaults so the parsing below has
                            // values: zero for the amounts and -1 for the VAT code.
                            if (this.GridLines.ActiveRow.Cells["Antal"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["Antal"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["Antal"].Value = VareAntal;
                            }
                            if (this.GridLines.ActiveRow.Cells["PrisRV"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["PrisRV"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["PrisRV"].Value = VarePriceVarePrisEnhedRV;
                                this.GridLines.ActiveRow.Cells["Pris"].Value = Pris;
                            }
                            if (this.GridLines.ActiveRow.Cells["VareKøbsPris"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["VareKøbsPris"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["VareKøbsPris"].Value = VareKøbsPris;
                            }
                            if (this.GridLines.ActiveRow.Cells["Avance"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["Avance"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["Avance"].Value = Avance;
                            }
                            if (this.GridLines.ActiveRow.Cells["list_price"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["list_price"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["list_price"].Value = VareListPrice;
                            }
                            if (this.GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = VareAfgiftPrisRV;
                            }
                            if (this.GridLines.ActiveRow.Cells["MomsPct"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["MomsPct"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["MomsPct"].Value = MomsProcent;
                            }
                            if (this.GridLines.ActiveRow.Cells["VareMomsKode"].Text == "" && ToolCase.IsNumeric(this.GridLines.ActiveRow.Cells["VareMomsKode"].Text) == false)
                            {
                                this.GridLines.ActiveRow.Cells["VareMomsKode"].Value = vare_moms_kode;
                            }
                        }
                        catch (Exception exc)
                        {
                            // A failure while filling defaults is logged and the calculation goes
                            // on with whatever the cells hold.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje (#_discount_pct)", exc, "");
                        }
                        decimal.TryParse(this.GridLines.ActiveRow.Cells["Antal"].Text, out VareAntal);
                        decimal.TryParse(this.GridLines.ActiveRow.Cells["PrisRV"].Text, out VarePriceVarePrisEnhedRV);
                        // Pris is PrisRV divided by the currency rate per 100, rounded to two
                        // places away from zero. Example: PrisRV 100 at rate 745 gives 100 / 7.45
                        // = 13.42, and at rate 100 Pris equals PrisRV. A rate of 0 throws, and the
                        // outer catch then resets cal_line.
                        Pris = System.Math.Round((VarePriceVarePrisEnhedRV / (this.CustomerCurrencyRate / 100.0M)), 2, MidpointRounding.AwayFromZero);
                        this.GridLines.ActiveRow.Cells["Pris"].Value = Pris;
                        decimal.TryParse(this.GridLines.ActiveRow.Cells["VareKøbsPris"].Text, out VareKøbsPris);
                        decimal.TryParse(this.GridLines.ActiveRow.Cells["list_price"].Text, out VareListPrice);
                        // These three read Value rather than Text, so a cell whose Value is null
                        // throws and the outer catch ends the calculation.
                        decimal.TryParse(this.GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out VareAfgiftPrisRV);
                        decimal.TryParse(this.GridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out MomsProcent);
                        int.TryParse(this.GridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out vare_moms_kode);
                        decimal see_avance_profit = 0.00M;
                        // The base for the markup is the cost price or the list price. The
                        // header's setting is used when line profit calculation is on, otherwise
                        // the global sales setting. Any other setting value leaves the base at 0.
                        if (this.CurrentWo_TmpHeader.UseCalcLineProfit.Value == true)
                        {
                            if (this.CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                            {
                                see_avance_profit = VareKøbsPris;
                            }
                            else if (this.CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                            {
                                see_avance_profit = VareListPrice;
                            }
                        }
                        else
                        {
                            if (Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                see_avance_profit = VareKøbsPris;
                            }
                            else if (Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                see_avance_profit = VareListPrice;
                            }
                        }
                        // With a zero base, no markup can be derived, so Avance is set to 0 and
                        // the price is left as entered.
                        if (see_avance_profit != 0.00M)
                        {
                            if (_approach == cal_line_approach.avance)
                            {
                                decimal.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["Avance"].Text), out Avance);
                                // New sale price = base × (1 + Avance / 100), rounded to two
                                // places. Example: base 80 with Avance 25 gives 100.00.
                                decimal new_sale_price_beregn_from_profit = System.Math.Round((see_avance_profit * (1.00M + (Avance / 100.00M))), 2, MidpointRounding.AwayFromZero);
                                // A result within 0.12 of the current price keeps the entered
                                // price, so the markup rounding does not nudge a price typed by
                                // hand. Example: current 99.95 against computed 100.00 differs by
                                // 0.05, so 99.95 stays.
                                if (System.Math.Abs((new_sale_price_beregn_from_profit - VarePriceVarePrisEnhedRV)) < 0.12M)
                                {
                                    new_sale_price_beregn_from_profit = VarePriceVarePrisEnhedRV;
                                }
                                else
                                {
                                    VarePriceVarePrisEnhedRV = new_sale_price_beregn_from_profit;
                                }
                                this.GridLines.ActiveRow.Cells["PrisRV"].Value = new_sale_price_beregn_from_profit;
                                // Pris is derived from the new sale price with the same currency
                                // conversion as above, so the totals below use the updated price.
                                decimal new_sale_price_beregn_from_profit_rv = System.Math.Round((new_sale_price_beregn_from_profit / (this.CustomerCurrencyRate / 100.00M)), 2, MidpointRounding.AwayFromZero);
                                this.GridLines.ActiveRow.Cells["Pris"].Value = new_sale_price_beregn_from_profit_rv;
                                Pris = new_sale_price_beregn_from_profit_rv;
                            }
                            if (_approach == cal_line_approach.avance_profit)
                            {
                                decimal.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["Avance"].Value), out Avance);
                                // Markup = (sale price / base − 1) × 100, rounded to five places.
                                // Example: sale price 100 on base 80 gives 25.00000.
                                result_profit = System.Math.Round((((VarePriceVarePrisEnhedRV / see_avance_profit) - 1.00M) * 100), 5, MidpointRounding.AwayFromZero);
                                this.GridLines.ActiveRow.Cells["Avance"].Value = result_profit;
                            }
                        }
                        else
                        {
                            this.GridLines.ActiveRow.Cells["Avance"].Value = 0.00M;
                        }
                        //Afgift
                        try
                        {
                            decimal VareTotal = 0.00M;
                            decimal VarePris = 0.00M;
                            decimal Ialt = 0.00M;
                            decimal IaltRV = 0.00M;
                            decimal Moms = 0.00M;
                            decimal MomsRV = 0.00M;
                            int cell_line_id;
                            int.TryParse(this.GridLines.ActiveRow.Cells["Id"].Text, out cell_line_id);
                            // Quantity, both prices and the discount produce VareTotal and
                            // VarePris, which are written to Ialt and IaltRV below.
                            GlobalFunctionsFunc.CalcTotalLine(VareAntal, Pris, VarePriceVarePrisEnhedRV, Rabat, ref VareTotal, ref VarePris);
                            // Excise per unit is rounded to two places before the excise and VAT
                            // calculations, and that rounded value is written back to the cell.
                            VareAfgiftPrisRV = System.Math.Round(VareAfgiftPrisRV, 2, MidpointRounding.AwayFromZero);
                            decimal AfgiftPrEnhed = 0.00M;
                            decimal AfgiftsBelobLinje = 0.00M;
                            decimal AfgiftsBelobLinjeRv = 0.00M;
                            GlobalFunctionsFunc.CalcTotalLine_excise_tax(VareAntal, VareAfgiftPrisRV, CustomerCurrencyRate, CustomerCurrency, ref AfgiftPrEnhed, ref AfgiftsBelobLinje, ref AfgiftsBelobLinjeRv);
                            // VAT is computed from the line totals plus the excise amounts, using
                            // the line's VAT code and percentage.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(VareTotal, VarePris, AfgiftsBelobLinje, AfgiftsBelobLinjeRv, vare_moms_kode, MomsProcent, ref Ialt, ref IaltRV, ref Moms, ref MomsRV);

                            this.GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = AfgiftPrEnhed;
                            this.GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = VareAfgiftPrisRV;
                            this.GridLines.ActiveRow.Cells["AfgiftPrLine"].Value = AfgiftsBelobLinje;
                            this.GridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value = AfgiftsBelobLinjeRv;
                            this.GridLines.ActiveRow.Cells["Ialt"].Value = VareTotal;
                            this.GridLines.ActiveRow.Cells["IaltRV"].Value = VarePris;
                            this.GridLines.ActiveRow.Cells["Moms"].Value = Moms;
                            this.GridLines.ActiveRow.Cells["MomsRV"].Value = MomsRV;

                            // Only the four totals are copied to the line entity, and only when
                            // the grid row's Id matches the current line. Otherwise only the grid
                            // row changes.
                            if (this.CurrentWo_TmpLine != null)
                            {
                                if (cell_line_id == this.CurrentWo_TmpLine.Id)
                                {
                                    this.CurrentWo_TmpLine.Ialt = VareTotal;
                                    this.CurrentWo_TmpLine.IaltRV = VarePris;
                                    this.CurrentWo_TmpLine.Moms = Moms;
                                    this.CurrentWo_TmpLine.MomsRV = MomsRV;
                                }
                            }

                            if (UpdateControls)
                            {
                                // The {0:F2} format has no effect on an already formatted string,
                                // so the text is the "#,##0.00" form in the current culture.
                                this.tbAfgiftPrEnhed.Text = string.Format("{0:F2}", AfgiftPrEnhed.ToString("#,##0.00"));
                                this.tbAfgiftPrLinje.Text = string.Format("{0:F2}", AfgiftsBelobLinje.ToString("#,##0.00"));
                                this.tbLinjeSubtotal.Text = string.Format("{0:F2}", VarePris.ToString("#,##0.00"));
                                // The VAT-liable amount is the line subtotal plus the excise
                                // amount for the line.
                                this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (VarePris + AfgiftsBelobLinjeRv).ToString("#,##0.00"));
                                this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", MomsRV.ToString("#,##0.00"));
                                this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", MomsProcent.ToString("#,##0.00"));
                                decimal lineMoms;
                                lineMoms = 0.00M;
                                // The total including VAT is rebuilt by parsing the two formatted
                                // boxes back in the current culture and adding them. Example:
                                // 1,250.00 liable plus 312.50 VAT shows 1,562.50.
                                if (string.IsNullOrEmpty(this.tbLinjeMomsBelob.Text) == false)
                                {
                                    decimal.TryParse(this.tbLinjeMomsBelob.Text, out lineMoms);
                                }

                                decimal lineMomsPligtig;
                                lineMomsPligtig = 0.00M;
                                if (string.IsNullOrEmpty(this.tbLinjeMomsPligtigBelob.Text) == false)
                                {
                                    decimal.TryParse(this.tbLinjeMomsPligtigBelob.Text, out lineMomsPligtig);
                                }


                                this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (lineMomsPligtig + lineMoms).ToString("#,##0.00"));
                            }
                        }
                        catch
                        {
                            // Any failure in the totals step shows a zero total, while boxes
                            // already written keep their new text.
                            if (UpdateControls)
                            {
                                this.tbLinjeTotalBelobInklMoms.Text = "0,00";
                            }
                        }
                        // The flag is restored after the totals step even when that step failed,
                        // since its own catch handles the failure.
                        this.cal_line = true;
                    }
                }
                catch
                {
                    // Any other failure, such as a missing cell key or a null Value, ends the
                    // calculation but re-enables it for the next call.
                    this.cal_line = true;
                }
            }
        }
    }
}
