/*
 * Deletes a work order line and recalculates the order header totals. DeleteLineFunc refuses lines
 * that carry a batch or serial number or that have been sent to invoice. For a stored line it
 * archives the line through Copy_OPGLIN_TMP_to_DEL, then removes it from WorkOrdersContext and
 * CurrentWo_TmpLines, then removes its inventory transactions and refreshes the header.
 * Calc_and_upd_header_total sums the lines into order totals and into "rest" totals for lines not
 * yet invoiced, and applies VAT and the bottom discount from tbBundRabatPct. It writes the rounded
 * results onto the header entity and, when asked, into the form's boxes beside budget and invoiced
 * figures read from the database. ShowLineRemarkPopup shows a product remark as a desktop alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.ThirdParty;
using LicensLib;
using Landaro.Gui_functions;
using global_styles = Landaro.Global_cons.global_cons_style;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using FastReport.Export.Xml;
using System.Xml.Linq;
using System.Data;
using System.Net.Mail;
using System.Drawing;
using Newtonsoft.Json;
using Microsoft.Extensions.Configuration;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// AskFirst shows a yes/no question before deleting. A wo_line_id of 0 means the current
        /// line (CurrentWo_TmpLine). DeleteRowInGrid also removes the active grid row, and
        /// CalcHeader recalculates the header totals afterwards. The steps after the checks
        /// (restoring the selection and rebuilding an empty list) run even when the deletion is
        /// refused or declined.
        /// </summary>
        private void DeleteLineFunc(bool AskFirst, int wo_line_id, bool DeleteRowInGrid, bool CalcHeader)
        {
            RemoveTmpLine(false);

            DialogResult res = DialogResult.None;

            bool can_delete = true;
            int DeleteActiveRowIndexAfterDelete = 0;
            // Remembers where the active row sits among the visible rows, so the selection can be
            // put back at the same position at the end. It stays 0 when no row is active.
            if (GridLines.ActiveRow != null) DeleteActiveRowIndexAfterDelete = GridLines.ActiveRow.VisibleIndex;

            // CurrentWo_TmpLine is read before the checks below and is dereferenced directly, so
            // a wo_line_id other than zero must match a line present in the context; for zero the
            // current line is kept.
            if (wo_line_id != 0) CurrentWo_TmpLine = WorkOrdersContext.OPGLIN_TMP.FirstOrDefault(wo_line => wo_line.Id == wo_line_id);


            //Kan ikke slette når lnr har Batch/serie -nr
            if (!string.IsNullOrEmpty(CurrentWo_TmpLine.batch_number) || !string.IsNullOrEmpty(CurrentWo_TmpLine.serial_number))
            {
                // The message shows the line number one higher than the stored LinieNr; a stored 4
                // is shown as 5.
                LandaroMessageBox.Show("Linjenr( " + (CurrentWo_TmpLine.LinieNr + 1).ToString() + ") med batch/serie -nr. angivet, kan ikke slettes!." +
                                      "\nBatch/Serie [ " + CurrentWo_TmpLine.batch_number + "/" + CurrentWo_TmpLine.serial_number + " ]" +
                                      "\n\nFjern batch/serie -nr. fra linjen!" +
                                      "\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]",
                                      "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //Kan ikke slette når sendt til faktura
                bool.TryParse(Convert.ToString(CurrentWo_TmpLine.is_sendt_to_invoice), out bool IsSendtToInvoice);
                if (!IsSendtToInvoice)
                {
                    // If the user answers No, res is not Yes and nothing is deleted. Without
                    // AskFirst the answer is taken as Yes.
                    if (AskFirst) res = LandaroMessageBox.Show("Ønsker du at slette linjen" + Environment.NewLine + "[ " + CurrentWo_TmpLine.Betegnelse + " ]", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else res = DialogResult.Yes;

                    if (res == DialogResult.Yes)
                    {

                        OPGLIN_TMP del_line = new OPGLIN_TMP();
                        if (wo_line_id != 0)
                        {
                            // For an explicit id the line is looked up again. If the id is no
                            // longer in the context, del_line is null and the whole deletion block
                            // is skipped silently.
                            del_line = WorkOrdersContext.OPGLIN_TMP.FirstOrDefault(wo_line => wo_line.Id == wo_line_id);
                        }
                        else del_line = CurrentWo_TmpLine;


                        if (del_line != null)
                        {
                            long invent_id = 0;
                            // A null or non-numeric identification_id leaves invent_id at 0, and
                            // then no inventory transactions are touched below.
                            long.TryParse(Convert.ToString(del_line.identification_id), out invent_id);
                            string pno = "";
                            // The product number is captured before removal, because it is needed
                            // for the inventory update and the error text after the entity has
                            // left the context.
                            pno = del_line.VareNr;
                            if (can_delete)
                            {
                                GridLines.Refresh();
                                bool delete_succses = false;
                                // Only a line with a positive Id has been stored. A line with Id 0
                                // or below is treated as deleted at once, with no database work,
                                // and it is not removed from CurrentWo_TmpLines here.
                                if (del_line.Id > 0)
                                {
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // The line is copied to the deletion table before it is
                                        // removed, while the row with this Id still exists to copy
                                        // from.
                                        db_work_order_func.Copy_OPGLIN_TMP_to_DEL(del_line.Id, conn.da, conn.cn);
                                    }



                                    var line_to_remove = WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id).First();
                                    WorkOrdersContext.OPGLIN_TMP.Remove(line_to_remove);
                                    // The line is also taken out of the in-memory list behind the
                                    // grid, so the list count checked at the end reflects the
                                    // deletion.
                                    CurrentWo_TmpLines.Remove(line_to_remove);
                                    // A response of 1 counts as success directly. Any other
                                    // response is judged by whether a line with this Id can still
                                    // be found through the context.
                                    int save_respons = SaveWorkOrderContext();

                                    if (save_respons == 1)
                                    {
                                        delete_succses = true;
                                    }
                                    else
                                    {
                                        delete_succses = !WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id).Any();
                                    }
                                }
                                else
                                {
                                    delete_succses = true;
                                }

                                if (delete_succses)
                                {
                                    // Runs only after the line is gone. If the inventory update
                                    // throws, the error is logged and reported, but the line stays
                                    // deleted.
                                    if (invent_id > 0)
                                    {
                                        try
                                        {
                                            using (db_conn conn = new db_conn(this.Name))
                                            {
                                                dt_inven_transact = new DataTable();
                                                // The transactions linked to the line's
                                                // identification id are deleted. Then the stock
                                                // summary for the product is rebuilt from the
                                                // remaining transactions on the same connection.
                                                dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(invent_id, conn.da);

                                                //Opdater inventsum
                                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(pno, conn.da,
                                                                                                                       false, false);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The log key is the current time as text, with
                                            // slashes and spaces turned into underscores and
                                            // colons dropped.
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                              "Work_order_2024.cs DeleteLineFunc", ex, "VareNr: " + pno);
                                            LandaroMessageBox.Show("Lagerposter for vare [ " + pno + " ] kunne ikke opdateres!", "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }



                                    if (DeleteRowInGrid && GridLines.ActiveRow != null)
                                    {
                                        // The index is taken again just before the row is deleted,
                                        // so the selection at the end goes to whatever row now
                                        // occupies the deleted row's position. Delete(false)
                                        // removes the row without the grid's own confirmation
                                        // prompt.
                                        DeleteActiveRowIndexAfterDelete = GridLines.ActiveRow.VisibleIndex;
                                        GridLines.ActiveRow.Delete(false);
                                    }
                                    if (CalcHeader)
                                    {
                                        // When the grid is empty, every line-level box is cleared
                                        // to a two-decimal zero before the header total is
                                        // recalculated.
                                        if (GridLines.Rows.Count == 0)
                                        {
                                            var zero = new decimal(0, 0, 0, false, 2);
                                            // zero.ToString("#,##0.00") already yields "0.00" with
                                            // the culture's decimal separator. The outer
                                            // string.Format with F2 leaves that string as it is.
                                            var str_zero = string.Format("{0:F2}", zero.ToString("#,##0.00"));
                                            tbAfgiftPrEnhed.Text = str_zero;
                                            tbAfgiftPrLinje.Text = str_zero;
                                            tbLinjeSubtotal.Text = str_zero;
                                            tbLinjeMomsPligtigBelob.Text = str_zero;
                                            tbLinjeMomsBelob.Text = str_zero;
                                            tbLinjeMomsProcent.Text = str_zero;
                                            tbLinjeTotalBelobInklMoms.Text = str_zero;
                                        }
                                        Calc_and_upd_header_total("DeleteLineFunc", false);
                                    }
                                }



                                // The context is saved again whether or not the deletion
                                // succeeded. This also stores header changes made by the
                                // recalculation.
                                SaveWorkOrderContext();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Linje med bilag: [ " + GridLines.ActiveRow.Cells["Betegnelse"].Value + " ] kunne ikke slettes!" +
                                       "\nPrøv igen!", "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                    }
                }
                else
                {
                    LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke slettes!", "Slette advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Restores the selection using the index saved at the start, or the deleted row's
            // index when a grid row was deleted.
            Utilities.GridFunction.select_row_from_index(GridLines, DeleteActiveRowIndexAfterDelete);


            // Runs on every call, not only after a deletion. When the in-memory list is empty, the
            // grid and the binding source are unbound and rebound to a new empty list before
            // InsertNewLine(0) is called.
            if (CurrentWo_TmpLines.Count == 0)
            {
                GridLines.DataSource = null;
                bs_CurrentWo_Lines.DataSource = null;

                bs_CurrentWo_Lines.Clear();
                List<OPGLIN_TMP> Fak_lines = new List<OPGLIN_TMP>();
                bs_CurrentWo_Lines.DataSource = Fak_lines;
                InsertNewLine(0);
            }
        }

        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark)
        {
            // Any open alerts are closed first, so at most one remark is shown. The closing
            // happens even when the remark is empty and no new alert follows.
            DesktopAlert_header.CloseAll();

            if (!string.IsNullOrEmpty(Remark))
            {
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Vare BEMÆRK!", Remark,
                                                 "(" + ProductNo + ")  " + ProductName, "Nr." + ProductNo, false, new Size(300, 200), true,
                                                 DefaultableBoolean.False, 5000, Color.FromArgb(181, 239, 254),
                                                 Color.FromArgb(223, 241, 252), 12);
            }
        }


        /// <summary>
        /// Fills the totals of OpenWorkorder from _list_fak_line_tmp. It saves the context when
        /// DoSave is set and writes the form boxes when UpdControls is set. It returns true unless
        /// an exception escapes the inner handler; calculation errors are logged there and the
        /// method still returns true.
        /// </summary>
        private bool Calc_and_upd_header_total(OPGHVD_TMP OpenWorkorder, List<OPGLIN_TMP> _list_fak_line_tmp,
                                               bool DoSave, bool UpdControls)
        {
            try
            {
                int BilagsNr = 0;
                decimal SubtotalRV = 0;
                decimal MomspligtigRV = 0;
                decimal MomsBelob = 0;
                decimal TotalInklMoms = 0;
                decimal total_cost_price = 0;
                decimal total_list_price = 0;
                decimal AfgiftPrLinie = 0;
                decimal AmountIsInvoiced = 0;

                // The _rest variables repeat the totals for lines whose is_sendt_to_invoice is
                // false or null, so what is still to be invoiced is shown separately.
                decimal SubtotalRV_rest = 0;
                decimal MomspligtigRV_rest = 0;
                decimal MomsBelob_rest = 0;
                decimal TotalInklMoms_rest = 0;
                decimal total_cost_price_rest = 0;
                decimal total_list_price_rest = 0;
                decimal AfgiftPrLinie_rest = 0;

                decimal invNettoBudget = 0;
                decimal invVareBudget = 0;
                decimal invYdelseBudget = 0;
                // A decimal built with scale 2 equals 0 but formats as 0.00.
                decimal invFinansBudget = new decimal(0, 0, 0, false, 2);


                decimal invVareCost = 0;
                decimal invYdelseCost = 0;
                decimal invFinansCost = 0;
                decimal invVareSales = 0;
                decimal invYdelseSales = 0;
                decimal invFinansSales = 0;



                try
                {

                    // With no header, nothing is calculated or written and the method returns
                    // true.
                    if (OpenWorkorder != null)
                    {
                        //Moms
                        int MomsKode = 0;
                        // If the VAT code text does not parse, MomsKode stays 0. VAT is then never
                        // computed and each VAT amount remains 0.
                        int.TryParse(OpenWorkorder.MomsKode.ToString(), out MomsKode);
                        decimal pct;
                        pct = 0;
                        Decimal.TryParse(OpenWorkorder.MomsPct.Value.ToString(), out pct);



                        invNettoBudget = new decimal(0, 0, 0, false, 2);
                        // A failed TryParse sets the budget back to a plain 0, replacing the
                        // two-decimal zero assigned just before.
                        decimal.TryParse(OpenWorkorder.fixed_price.ToString(), out invNettoBudget);
                        invVareBudget = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(OpenWorkorder.material_price.ToString(), out invVareBudget);
                        invYdelseBudget = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(OpenWorkorder.ydelser_price.ToString(), out invYdelseBudget);

                        using (db_conn conn = new db_conn(this.Name))
                        {
                            // Header
                            //Samlet
                            SubtotalRV = _list_fak_line_tmp.Sum(s => s.IaltRV);//Total linjerne i alt RV
                            SubtotalRV_rest = _list_fak_line_tmp.Where(w =>
                                                              w.is_sendt_to_invoice == false ||
                                                              w.is_sendt_to_invoice == null).Sum(s => s.IaltRV);//Total linjerne i alt RV
                            // The excise total counts all lines, so it matches the full order
                            // subtotal in scope.
                            AfgiftPrLinie = _list_fak_line_tmp.Where(w =>
                                                              w.AfgiftPrLine != null).Sum(s => s.AfgiftPrLine.Value);
                            // The rest excise counts only uninvoiced lines that also have a
                            // nonzero MomsRV.
                            AfgiftPrLinie_rest = _list_fak_line_tmp.Where(w =>
                                                                   (w.is_sendt_to_invoice == false ||
                                                                   w.is_sendt_to_invoice == null) && w.AfgiftPrLine != null && w.MomsRV != 0).Sum(s => s.AfgiftPrLine.Value);


                            // A line counts as VAT-liable when its MomsRV is nonzero, and then its
                            // whole IaltRV enters the VAT-liable sum.
                            MomspligtigRV = _list_fak_line_tmp.Where(w => w.MomsRV != 0).Sum(s => s.IaltRV);//Total linjerne momspligtig i alt RV
                            MomspligtigRV_rest = _list_fak_line_tmp.Where(w =>
                                                                      (w.is_sendt_to_invoice == false ||
                                                                      w.is_sendt_to_invoice == null) && w.MomsRV != 0).Sum(s => s.IaltRV);//Total linjerne momspligtig i alt RV
                            // Cost and list totals are price times quantity per line, summed, with
                            // no discount applied.
                            total_cost_price = _list_fak_line_tmp.Sum(s => s.VareKøbsPris * s.Antal);
                            total_cost_price_rest = _list_fak_line_tmp.Where(w =>
                                                                       w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null)
                                                                        .Sum(s => s.VareKøbsPris * s.Antal);

                            total_list_price = _list_fak_line_tmp.Sum(s => s.list_price * s.Antal);
                            total_list_price_rest = _list_fak_line_tmp.Where(w =>
                                                                 w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null)
                                                                  .Sum(s => s.list_price * s.Antal);


                            //Total fra faktura
                            AmountIsInvoiced = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invSubtotal", conn.da);
                            // Decimal equality ignores scale, so this is a plain nonzero test on
                            // invSubtotal. The six cost and sales components are fetched by
                            // this.BilagsNr only when something has been invoiced; otherwise they
                            // stay 0.
                            if (AmountIsInvoiced != new decimal(0, 0, 0, false, 2))
                            {
                                invYdelseCost = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invYdelseCost", conn.da);
                                invVareCost = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invVareCost", conn.da);
                                invFinansCost = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invFinansCost", conn.da);

                                invYdelseSales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invYdelseSales", conn.da);
                                invVareSales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invVareSales", conn.da);
                                invFinansSales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invFinansSales", conn.da);

                            }
                        }
                        if (MomsKode == 1)
                        {
                            // VAT is charged on the VAT-liable amount plus excise, rounded to two
                            // decimals away from zero. With 1000 liable, 50 excise and 25 percent,
                            // the VAT is 1050 × 25 / 100 = 262.50.
                            MomsBelob = Math.Round((MomspligtigRV + AfgiftPrLinie) * pct / 100, 2, MidpointRounding.AwayFromZero);
                            MomsBelob_rest = Math.Round((MomspligtigRV_rest + AfgiftPrLinie_rest) * pct / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        TotalInklMoms = (SubtotalRV + AfgiftPrLinie + MomsBelob);
                        TotalInklMoms_rest = (SubtotalRV_rest + AfgiftPrLinie_rest + MomsBelob_rest);



                        decimal SubtotalRV_holding = 0;
                        // A blank or non-numeric discount parses to 0, so the discount branch is
                        // skipped.
                        decimal.TryParse(tbBundRabatPct.Text, out decimal total_rabat_holding);
                        if (total_rabat_holding > 0)
                        {

                            if (SubtotalRV != 0)
                            {
                                // The discount is taken off the full subtotal and then off the
                                // VAT-liable amount. With subtotal 1000, 10 percent, 50 excise and
                                // 25 percent VAT: discount 100.00, liable 900, VAT (900 + 50) × 25
                                // / 100 = 237.50, and total 1000 − 100 + 50 + 237.50 = 1187.50.
                                SubtotalRV_holding = Math.Round((SubtotalRV / 100) * total_rabat_holding, 2, MidpointRounding.AwayFromZero);
                                MomspligtigRV -= SubtotalRV_holding;

                                // In the discount branch VAT is recalculated only for VAT code 1.
                                if (MomsKode == 1) MomsBelob = Math.Round((MomspligtigRV + AfgiftPrLinie) * pct / 100, 2, MidpointRounding.AwayFromZero);
                                // The stored Subtotal stays undiscounted; only the VAT-liable
                                // amount, VAT and total carry the discount.
                                TotalInklMoms = (SubtotalRV - SubtotalRV_holding + AfgiftPrLinie + MomsBelob);
                            }


                            //Rest
                            decimal SubtotalRest_holding = 0;
                            if (SubtotalRV_rest != 0)
                            {
                                // The same discount percentage is applied separately to the rest
                                // subtotal, rounded on its own.
                                SubtotalRest_holding = Math.Round((SubtotalRV_rest / 100) * total_rabat_holding, 2, MidpointRounding.AwayFromZero);
                                MomspligtigRV_rest -= SubtotalRest_holding;

                                if (MomsKode == 1) MomsBelob_rest = Math.Round((MomspligtigRV_rest + AfgiftPrLinie_rest) * pct / 100, 2, MidpointRounding.AwayFromZero);
                                TotalInklMoms_rest = (SubtotalRV_rest - SubtotalRest_holding + AfgiftPrLinie_rest + MomsBelob_rest);
                            }
                        }
                        else
                        {
                            TotalInklMoms = (SubtotalRV + AfgiftPrLinie + MomsBelob);
                            TotalInklMoms_rest = (SubtotalRV_rest + AfgiftPrLinie_rest + MomsBelob_rest);
                        }

                        // Formatting with "#,##0.00" and parsing back rounds each stored value to
                        // two decimals under the current culture. For example, 1234.567 becomes
                        // "1,234.57" and then 1234.57.
                        OpenWorkorder.cost_price = Decimal.Parse(total_cost_price.ToString("#,##0.00"));
                        OpenWorkorder.list_price = Decimal.Parse(total_list_price.ToString("#,##0.00"));

                        //Ordre beløb
                        OpenWorkorder.Subtotal = Decimal.Parse(SubtotalRV.ToString("#,##0.00"));
                        // The stored VAT-liable amount is the discounted VAT-liable amount plus
                        // excise, in the same way as the rest figure.
                        OpenWorkorder.Momspligtigt = Decimal.Parse((MomspligtigRV + AfgiftPrLinie).ToString("#,##0.00"));
                        OpenWorkorder.Moms = Decimal.Parse(MomsBelob.ToString("#,##0.00"));
                        OpenWorkorder.Ialt = Decimal.Parse(TotalInklMoms.ToString("#,##0.00"));
                        if (UpdControls)
                        {
                            tbSubtotal.Text = SubtotalRV.ToString("#,##0.00");
                            // The order box shows the VAT-liable amount without excise, while the
                            // stored Momspligtigt and the rest box include the excise.
                            tbMomspligtigt.Text = (MomspligtigRV).ToString("#,##0.00");
                            tbMoms.Text = MomsBelob.ToString("#,##0.00");
                            tbTotal.Text = TotalInklMoms.ToString("#,##0.00");
                        }

                        OpenWorkorder.cost_price_rest = Decimal.Parse(total_cost_price_rest.ToString("#,##0.00"));
                        OpenWorkorder.list_price_rest = Decimal.Parse(total_list_price_rest.ToString("#,##0.00"));


                        OpenWorkorder.SubtotalRest = Decimal.Parse(SubtotalRV_rest.ToString("#,##0.00"));
                        OpenWorkorder.MomspligtigtRest = Decimal.Parse((MomspligtigRV_rest + AfgiftPrLinie_rest).ToString("#,##0.00"));
                        OpenWorkorder.MomsRest = Decimal.Parse(MomsBelob_rest.ToString("#,##0.00"));
                        OpenWorkorder.IaltRest = Decimal.Parse(TotalInklMoms_rest.ToString("#,##0.00"));

                        if (UpdControls)
                        {
                            tbSubtotalRest.Text = SubtotalRV_rest.ToString("#,##0.00");
                            tbMomspligtigtRest.Text = (MomspligtigRV_rest + AfgiftPrLinie_rest).ToString("#,##0.00");
                            tbMomsRest.Text = MomsBelob_rest.ToString("#,##0.00");
                            tbTotalRest.Text = TotalInklMoms_rest.ToString("#,##0.00");
                        }

                        OpenWorkorder.excise_tax_hvd = Decimal.Parse(AfgiftPrLinie.ToString("#,##0.00"));
                        // Both excise fields receive the same unrounded excise total, which is
                        // over all lines.
                        OpenWorkorder.excise_tax_hvd_RV = Decimal.Parse(AfgiftPrLinie.ToString("#,##0.00"));
                        if (UpdControls)
                        {
                            this.tbAfgiftPrFaktura.Text = AfgiftPrLinie.ToString("#,##0.00");
                        }

                        //Amount is invoiced
                        AmountIsInvoiced = Math.Round(AmountIsInvoiced, 2, MidpointRounding.AwayFromZero);
                        if (UpdControls)
                        {
                            tbAmountIsInvoiced.Text = AmountIsInvoiced.ToString("#,##0.00");
                        }



                        //#CalcWithList
                        if (UpdControls)
                        {
                            // Netto compares the fixed-price budget with the invoiced amount. With
                            // budget 10,000 and 12,000 invoiced, the deviation shows 2,000. The
                            // margin is the invoiced amount minus the three invoiced cost parts.
                            // sales_tools.calc_DG receives each difference with its base: the
                            // margin with the invoiced amount, and the deviation with the budget.
                            tbNettoBudget.Value = invNettoBudget.ToString("#,##0.00");
                            tbNettoRealiseret.Value = AmountIsInvoiced.ToString("#,##0.00");
                            tbNettoAfvigelse.Value = (AmountIsInvoiced - invNettoBudget).ToString("#,##0.00");
                            tbNettoCost.Value = (invVareCost + invYdelseCost + invFinansCost).ToString("#,##0.00");
                            tbNettoDB.Value = (AmountIsInvoiced - (invVareCost + invYdelseCost + invFinansCost)).ToString("#,##0.00");
                            tbNettoDG.Value = sales_tools.calc_DG((AmountIsInvoiced - (invVareCost + invYdelseCost + invFinansCost)), AmountIsInvoiced);
                            tbNettoAfvProcent.Value = sales_tools.calc_DG(AmountIsInvoiced - invNettoBudget, invNettoBudget);


                            // Goods, services and finance repeat the same pattern. Budget comes
                            // from the header's price fields, and sales and cost come from the
                            // invoiced figures read above.
                            tb_invVareBudget.Value = invVareBudget.ToString("#,##0.00");
                            tb_invVareSales.Value = invVareSales.ToString("#,##0.00");
                            tb_invVareAfvigelse.Value = (invVareSales - invVareBudget).ToString("#,##0.00");
                            tb_invVareCost.Value = invVareCost.ToString("#,##0.00");
                            tb_invVareDB.Value = (invVareSales - invVareCost).ToString("#,##0.00");
                            tb_invVareDG.Value = sales_tools.calc_DG((invVareSales - invVareCost), invVareSales);
                            tb_invVareAfvProcent.Value = sales_tools.calc_DG(invVareSales - invVareBudget, invVareBudget);

                            tb_invYdelseBudget.Value = invYdelseBudget.ToString("#,##0.00");
                            tb_invYdelseSales.Value = invYdelseSales.ToString("#,##0.00");
                            tb_invYdelseAfvigelse.Value = (invYdelseSales - invYdelseBudget).ToString("#,##0.00");
                            tb_invYdelseCost.Value = invYdelseCost.ToString("#,##0.00");
                            tb_invYdelseDB.Value = (invYdelseSales - invYdelseCost).ToString("#,##0.00");
                            tb_invYdelseDG.Value = sales_tools.calc_DG((invYdelseSales - invYdelseCost), invYdelseSales);
                            tb_invYdelseAfvProcent.Value = sales_tools.calc_DG(invYdelseSales - invYdelseBudget, invYdelseBudget);

                            tb_invFinansBudget.Value = invFinansBudget;
                            tb_invFinansSales.Value = invFinansSales.ToString("#,##0.00");
                            tb_invFinansAfvigelse.Value = (invFinansSales - invFinansBudget).ToString("#,##0.00");
                            tb_invFinansCost.Value = invFinansCost.ToString("#,##0.00");
                            tb_invFinansDB.Value = (invFinansSales - invFinansCost).ToString("#,##0.00");
                            tb_invFinansDG.Value = sales_tools.calc_DG((invFinansSales - invFinansCost), invFinansSales);
                            tb_invFinansAfvProcent.Value = sales_tools.calc_DG(invFinansSales - invFinansBudget, invFinansBudget);
                        }

                        // Saving is left to the caller's choice, so a caller can recalculate
                        // without writing to the database.
                        if (DoSave) SaveWorkOrderContext();
                    }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                      "Work_order_2024.cs Calc_and_upd_header_total (#CalcWithList)", ex, "BilagsNr: " + this.BilagsNr.ToString());

                }




                return true;
            }
            catch (Exception ex)
            {
                // The outer handler logs failures that escape the inner one, and only then does
                // the method return false.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "Work_order_2024.cs Calc_and_upd_header_total (#FULL)", ex, "" + Environment.NewLine);
                return false;
            }
        }




    }
}
