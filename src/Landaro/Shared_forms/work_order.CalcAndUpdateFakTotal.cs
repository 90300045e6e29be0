/*
 * Recomputes invoice totals for the current work-order header, deletes order lines and fills the
 * delivery fields from a debtor lookup. CalcAndUpdateFakTotal reads codes and budgets from a grid
 * row and fetches line sums and invoiced amounts from the database. It then applies VAT and an
 * optional end discount and writes the results into the header DataTable row and the form's total
 * and realised-figure boxes. DeleteKey_Pressed first discards uncommitted line edits through
 * remove_tmp_row, then deletes the active line and its stock transactions, reselects a neighbour,
 * runs CalcTotals and saves the header. The debtor combo's layout handler shows only its number
 * and name columns, and its close-up handler copies the chosen debtor's details into the delivery
 * boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

using ToolLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        // ------------------------------------------------
        private void CalcAndUpdateFakTotal(UltraGridRow _row)
        {
            // Codes, ids and budgets are read from the given grid row, but all results are written
            // into the header row that bs_headers currently points at. pBilagsNr is declared
            // outside the try so the catch block can log it.
            int pBilagsNr = 0;

            // The Afvigelse amounts are fetched with the same calls as their plain counterparts
            // but with the last boolean set to true, and they feed the rest boxes under the lines
            // instead of the header.
            decimal pIaltDkk = 0;
            decimal pMomsDkk = 0;
            decimal pMomspligtigtDkk = 0;
            decimal pAfgiftDkk = 0;
            decimal pFakturaTotalDkk = 0;
            decimal pIaltAfvigelseDkk = 0;
            decimal pMomsAfvigelseDkk = 0;
            decimal pMomspligtigtAfvigelseDkk = 0;
            decimal pAfgiftAfvigelseDkk = 0;
            decimal pFakturaTotalAfvigelseDkk = 0;

            decimal pEbRab = 0;
            decimal pMomspliatigtRestDkk = 0;

            decimal nettoBudget = 0;
            decimal invVareBudget = 0;
            decimal invYdelseBudget = 0;
            decimal invFinansBudget = 0;
            decimal invSubtotal = 0;
            // Stays -1 until the current header row is located. If that row is not in the header
            // table, IndexOf returns -1 and the first Rows[-1] write throws into the catch block,
            // before any box is updated.
            int _rowIndex = -1;
            try
            {
                // With no current header, nothing is computed or shown and the method returns
                // without a message.
                if (bs_headers.Current != null)
                {
                    DataRow _drCurr = ((DataRowView)bs_headers.Current).Row;
                    _rowIndex = ds_headers.Tables[header_tbl_name].Rows.IndexOf(_drCurr);
                    int _momsKode = 0;
                    // Each cell goes through ToString and TryParse, so a DBNull or non-numeric
                    // value yields 0 instead of an exception. A cell whose Value is null still
                    // throws on ToString and ends in the catch block.
                    int.TryParse(_row.Cells["MomsKode"].Value.ToString(), out _momsKode);
                    decimal _momsPct = 0;
                    decimal.TryParse(_row.Cells["MomsPct"].Value.ToString(), out _momsPct);
                    int _id = 0;
                    int.TryParse(_row.Cells["id"].Value.ToString(), out _id);

                    pBilagsNr = 0;
                    int.TryParse(_row.Cells["BilagsNr"].Value.ToString(), out pBilagsNr);
                    int _bilagsType = 0;
                    int.TryParse(_row.Cells["BilagsType"].Value.ToString(), out _bilagsType);

                    nettoBudget = 0;
                    decimal.TryParse(_row.Cells["fixed_price"].Value.ToString(), out nettoBudget);

                    invVareBudget = 0;
                    decimal.TryParse(_row.Cells["material_price"].Value.ToString(), out invVareBudget);

                    invYdelseBudget = 0;
                    decimal.TryParse(_row.Cells["ydelser_price"].Value.ToString(), out invYdelseBudget);

                    decimal invFinansCost = 0;
                    decimal invVareCost = 0;
                    decimal invYdelseCost = 0;
                    decimal invFinansSalesAmount = 0;
                    decimal invVareSalesAmount = 0;
                    decimal invYdelseSalesAmount = 0;

                    using (db_conn conn = new db_conn(Name))
                    {
                        // Line sums are fetched only when is_archive is set. Otherwise every p
                        // amount stays 0, so the header receives zero totals, while the invoiced
                        // figures below are still loaded.
                        if (is_archive)
                        {
                            // The string argument names the column to sum: Ialt for the net line
                            // total or AfgiftPrLine for excise duty. Taxable amounts come from
                            // get_taxable_amount_workorder_opglin instead.
                            pIaltDkk = db_work_order_func.get_total_amount_workorder_opglin(_bilagsType, _id, "Ialt", false, conn.da);
                            pAfgiftDkk = db_work_order_func.get_total_amount_workorder_opglin(_bilagsType, _id, "AfgiftPrLine", false, conn.da);
                            pMomspligtigtDkk = db_work_order_func.get_taxable_amount_workorder_opglin(_bilagsType, _id, "Ialt", false, conn.da);
                            pIaltAfvigelseDkk = db_work_order_func.get_total_amount_workorder_opglin(_bilagsType, _id, "Ialt", true, conn.da);
                            pMomspligtigtAfvigelseDkk = db_work_order_func.get_taxable_amount_workorder_opglin(_bilagsType, _id, "Ialt", true, conn.da);
                            pAfgiftAfvigelseDkk = db_work_order_func.get_total_amount_workorder_opglin(_bilagsType, _id, "AfgiftPrLine", true, conn.da);
                        }

                        // The invoiced breakdown is keyed on the form's BilagsNr. When its
                        // subtotal is zero, the six cost and sales queries are skipped and all
                        // those figures stay 0.
                        invSubtotal = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invSubtotal", conn.da);
                        if (invSubtotal != 0)
                        {
                            invYdelseCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseCost", conn.da);
                            invVareCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareCost", conn.da);
                            invFinansCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansCost", conn.da);
                            invYdelseSalesAmount = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseSales", conn.da);
                            invVareSalesAmount = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareSales", conn.da);
                            invFinansSalesAmount = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansSales", conn.da);
                        }
                    }

                    // VAT is charged only for VAT code 1, on the taxable amount plus excise duty,
                    // rounded to two decimals with halves away from zero. Example: taxable 800,
                    // duty 50 and 25 percent give (800 + 50) * 25 / 100 = 212.50. Any other code
                    // leaves both VAT amounts at 0.
                    if (_momsKode == 1)
                    {
                        pMomsDkk = Math.Round((pMomspligtigtDkk + pAfgiftDkk) * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                        pMomsAfvigelseDkk = Math.Round((pMomspligtigtAfvigelseDkk + pAfgiftAfvigelseDkk) * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }

                    // -----------------------------------------------------
                    // FAKTURA TOTAL AFVIGELSE
                    // -----------------------------------------------------
                    pFakturaTotalDkk = pIaltDkk + pAfgiftDkk + pMomsDkk;
                    // The deviation total is built like the plain total above it: net plus duty
                    // plus VAT. With net 1000, duty 50 and VAT 212.50, the plain total is 1262.50.
                    pFakturaTotalAfvigelseDkk = pIaltAfvigelseDkk + pAfgiftAfvigelseDkk + pMomsAfvigelseDkk;

                    // The end discount percent is parsed from tbBundRabatPct. Blank, non-numeric,
                    // zero or negative text skips the discount branch.
                    decimal _ebRabat = 0;
                    decimal.TryParse(tbBundRabatPct.Text, out _ebRabat);
                    if (_ebRabat > 0)
                    {
                        // NETTO
                        if (pIaltDkk != 0)
                        {
                            // The discount is taken from the net total and subtracted from the
                            // taxable amount before VAT is recomputed. Example with 10 percent:
                            // 1000 / 100 * 10 = 100, taxable 800 becomes 700, VAT is (700 + 50) *
                            // 25 / 100 = 187.50, and the total is (1000 - 100) + 50 + 187.50 =
                            // 1137.50.
                            pEbRab = Math.Round((pIaltDkk / 100) * _ebRabat, 2, MidpointRounding.AwayFromZero);
                            pMomspligtigtDkk = pMomspligtigtDkk - pEbRab;
                            // This recalculation follows the VAT code, so VAT is charged only when
                            // the code is 1.
                            pMomsDkk = _momsKode == 1 ? Math.Round((pMomspligtigtDkk + pAfgiftDkk) * _momsPct / 100, 2, MidpointRounding.AwayFromZero) : 0;
                            // pIaltDkk itself keeps the undiscounted net. The header Subtotal
                            // therefore shows the amount before the discount, while Ialt shows the
                            // discounted total.
                            pFakturaTotalDkk = (pIaltDkk - pEbRab) + pAfgiftDkk + pMomsDkk;
                        }
                        // AFVIGELSE
                        if (pIaltAfvigelseDkk != 0)
                        {
                            // The same discount is applied to the deviation amounts, with the
                            // division and multiplication done first and the rounding as a
                            // separate step. A zero deviation net leaves the deviation figures as
                            // computed above.
                            pMomspliatigtRestDkk = (pIaltAfvigelseDkk) / 100 * _ebRabat;
                            pMomspliatigtRestDkk = Math.Round(pMomspliatigtRestDkk, 2, MidpointRounding.AwayFromZero);
                            pMomspligtigtAfvigelseDkk = pMomspligtigtAfvigelseDkk - pMomspliatigtRestDkk;
                            pMomsAfvigelseDkk = _momsKode == 1 ? Math.Round((pMomspligtigtAfvigelseDkk + pAfgiftAfvigelseDkk) * _momsPct / 100, 2, MidpointRounding.AwayFromZero) : 0;
                            pFakturaTotalAfvigelseDkk = (pIaltAfvigelseDkk - pMomspliatigtRestDkk) + pAfgiftAfvigelseDkk + pMomsAfvigelseDkk;
                        }
                    }
                    else
                    {
                        // Without a discount, the totals are recomputed with the same formula used
                        // before the branch, so their values do not change.
                        pFakturaTotalDkk = pIaltDkk + pAfgiftDkk + pMomsDkk;
                        pFakturaTotalAfvigelseDkk = pIaltAfvigelseDkk + pAfgiftAfvigelseDkk + pMomsAfvigelseDkk;
                    }

                    // GEM LINEJESUM PÅ MASTER
                    ds_headers.Tables[header_tbl_name].Rows[_rowIndex]["Subtotal"] = string.Format("{0:F2}", pIaltDkk.ToString("#,##0.00"));
                    // The header taxable field is the taxable net less the end discount plus
                    // excise duty, the base of the VAT beside it.
                    ds_headers.Tables[header_tbl_name].Rows[_rowIndex]["Momspligtigt"] = string.Format("{0:F2}", (pMomspligtigtDkk + pAfgiftDkk).ToString("#,##0.00"));
                    ds_headers.Tables[header_tbl_name].Rows[_rowIndex]["Moms"] = string.Format("{0:F2}", pMomsDkk.ToString("#,##0.00"));
                    ds_headers.Tables[header_tbl_name].Rows[_rowIndex]["Ialt"] = string.Format("{0:F2}", pFakturaTotalDkk.ToString("#,##0.00"));
                    // Both excise columns receive the same plain duty total.
                    ds_headers.Tables[header_tbl_name].Rows[_rowIndex]["excise_tax_hvd"] = string.Format("{0:F2}", pAfgiftDkk.ToString("#,##0.00"));
                    ds_headers.Tables[header_tbl_name].Rows[_rowIndex]["excise_tax_hvd_RV"] = string.Format("{0:F2}", pAfgiftDkk.ToString("#,##0.00"));

                    // GEM FELTER TIL TOTAL REST (UNDER LINJER) UI
                    tbSubtotalRest.Text = string.Format("{0:F2}", pIaltAfvigelseDkk.ToString("#,##0.00"));
                    // As in the header, the rest taxable box shows the deviation taxable amount
                    // including deviation duty.
                    tbMomspligtigtRest.Text = string.Format("{0:F2}", (pMomspligtigtAfvigelseDkk + pAfgiftAfvigelseDkk).ToString("#,##0.00"));
                    tbMomsRest.Text = string.Format("{0:F2}", pMomsAfvigelseDkk.ToString("#,##0.00"));
                    tbTotalRest.Text = string.Format("{0:F2}", pFakturaTotalAfvigelseDkk.ToString("#,##0.00"));
                    // tbAfgiftPrFaktura shows the plain duty total, not the deviation duty.
                    tbAfgiftPrFaktura.Text = string.Format("{0:F2}", pAfgiftDkk.ToString("#,##0.00"));

                    // The invoiced subtotal is rounded before it is displayed and before it serves
                    // as the realised net below.
                    invSubtotal = Math.Round(invSubtotal, 2, MidpointRounding.AwayFromZero);
                    tbAmountIsInvoiced.Text = string.Format("{0:F2}", invSubtotal.ToString("#,##0.00"));

                    //NETTO REALISERET
                    tbNettoBudget.Value = nettoBudget.ToString("#,##0.00");
                    // The realised net is the invoiced subtotal, and its deviation is realised
                    // minus the fixed-price budget. Cost is the sum of goods, service and finance
                    // costs, and DB is realised minus that cost. Example: realised 10000, budget
                    // 9000 and cost 6000 give a deviation of 1000 and a DB of 4000.
                    tbNettoRealiseret.Value = invSubtotal.ToString("#,##0.00");
                    tbNettoAfvigelse.Value = (invSubtotal - nettoBudget).ToString("#,##0.00");
                    tbNettoCost.Value = (invVareCost + invYdelseCost + invFinansCost).ToString("#,##0.00");
                    tbNettoDB.Value = (invSubtotal - (invVareCost + invYdelseCost + invFinansCost)).ToString("#,##0.00");
                    // calc_DG receives the contribution with the realised net as its base. The
                    // next line reuses it with the deviation and the budget, so both percentages
                    // come from the same helper.
                    tbNettoDG.Value = sales_tools.calc_DG((invSubtotal - (invVareCost + invYdelseCost + invFinansCost)), invSubtotal);
                    tbNettoAfvProcent.Value = sales_tools.calc_DG(invSubtotal - nettoBudget, nettoBudget);

                    // VARE REALISERET
                    tb_invVareBudget.Value = invVareBudget.ToString("#,##0.00");
                    // The goods block follows the net pattern: sales come from the invoiced
                    // breakdown and the budget from the grid row, with deviation = sales - budget
                    // and DB = sales - cost.
                    tb_invVareSales.Value = invVareSalesAmount.ToString("#,##0.00");
                    tb_invVareAfvigelse.Value = (invVareSalesAmount - invVareBudget).ToString("#,##0.00");
                    tb_invVareCost.Value = invVareCost.ToString("#,##0.00");
                    tb_invVareDB.Value = (invVareSalesAmount - invVareCost).ToString("#,##0.00");
                    tb_invVareDG.Value = sales_tools.calc_DG((invVareSalesAmount - invVareCost), invVareSalesAmount);
                    tb_invVareAfvProcent.Value = sales_tools.calc_DG(invVareSalesAmount - invVareBudget, invVareBudget);

                    // YDELSE REALISERET
                    tb_invYdelseBudget.Value = invYdelseBudget.ToString("#,##0.00");
                    // The service block uses the same formulas with the service budget, sales and
                    // cost. When no invoice subtotal exists, its sales and cost are 0, so the
                    // deviation equals minus the budget.
                    tb_invYdelseSales.Value = invYdelseSalesAmount.ToString("#,##0.00");
                    tb_invYdelseAfvigelse.Value = (invYdelseSalesAmount - invYdelseBudget).ToString("#,##0.00");
                    tb_invYdelseCost.Value = invYdelseCost.ToString("#,##0.00");
                    tb_invYdelseDB.Value = (invYdelseSalesAmount - invYdelseCost).ToString("#,##0.00");
                    tb_invYdelseDG.Value = sales_tools.calc_DG((invYdelseSalesAmount - invYdelseCost), invYdelseSalesAmount);
                    tb_invYdelseAfvProcent.Value = sales_tools.calc_DG(invYdelseSalesAmount - invYdelseBudget, invYdelseBudget);

                    // FINANS REALISERET
                    tb_invFinansBudget.Value = invFinansBudget;
                    // The finance block repeats the formulas with finance sales and cost, which
                    // are 0 unless an invoiced subtotal was found.
                    tb_invFinansSales.Value = invFinansSalesAmount.ToString("#,##0.00");
                    tb_invFinansAfvigelse.Value = (invFinansSalesAmount - invFinansBudget).ToString("#,##0.00");
                    tb_invFinansCost.Value = invFinansCost.ToString("#,##0.00");
                    tb_invFinansDB.Value = (invFinansSalesAmount - invFinansCost).ToString("#,##0.00");
                    tb_invFinansDG.Value = sales_tools.calc_DG((invFinansSalesAmount - invFinansCost), invFinansSalesAmount);
                    tb_invFinansAfvProcent.Value = sales_tools.calc_DG(invFinansSalesAmount - invFinansBudget, invFinansBudget);
                }
            }
            catch (Exception ex)
            {
                // The log call passes the current time with slashes and spaces turned into
                // underscores and colons removed. It also passes the document number parsed so
                // far, which is 0 if the failure came before the BilagsNr cell was read.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs CalcAndUpdateFakTotal (#Calc)", ex, "_bilagsNr: " + pBilagsNr.ToString());
            }
        }

        /// <summary>
        /// Commits any pending binding-source edit, then RejectChanges rolls the whole lines table
        /// back to its last accepted state, removing added rows and undoing edits. Finally it takes
        /// the grid out of edit mode. EndEdit comes first so a row still being edited is committed
        /// to the table and then rolled back with the rest.
        /// </summary>
        private void remove_tmp_row()
        {
            try
            {
                bs_lines.EndEdit();
                ds_lines.Tables[lines_tbl_name].RejectChanges();
                grid_lines.PerformAction(UltraGridAction.ExitEditMode);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs remove_tmp_row (#remove_tmp_row)", ex, "");
            }
        }

        private void InsertNewRowIntoGrid()
        {
        }

        /// <summary>
        /// Returns the first row whose DebitorNr equals _debNo, found through a DataTable.Select
        /// filter. Single quotes are doubled so they stay inside the quoted literal, and null is
        /// searched as an empty string. No match, or any exception such as a missing DebitorNr
        /// column, returns null.
        /// </summary>
        private DataRow GetDebFromDataTableByDebNo(DataTable _dtDeb, string _debNo)
        {
            DataRow _drFound = null;
            try
            {
                var _rows = _dtDeb.Select("DebitorNr='" + (_debNo ?? "").Replace("'", "''") + "'");
                if (_rows.Length != 0)
                {
                    _drFound = (DataRow)_rows[0];
                }
                else
                {
                    _drFound = null;
                }
            }
            catch
            {
                _drFound = null;
            }
            return _drFound;
        }

        /// <summary>
        /// Runs when the delivery-debtor combo closes. It looks up the selected DebitorNr in the
        /// database and copies name, contact, two address lines, postal code and city from the
        /// first returned row into the delivery boxes. With no selected row or an empty result, the
        /// exception is logged and the boxes keep their previous text.
        /// </summary>
        private void LevNr_AfterCloseUp(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn(Name))
            {
                try
                {
                    DBDebitor _dtDebitorTemp = new DBDebitor();
                    DataTable _dtDebitorByNo = db_debitor_func.get_debitor_by_debitor_no(cbLevNr.SelectedRow.Cells["DebitorNr"].Value.ToString(), conn.da);
                    tbLevNavn.Text = _dtDebitorByNo.Rows[0]["Navn"].ToString();
                    tbLevAtt.Text = _dtDebitorByNo.Rows[0]["Kontakt"].ToString();
                    tbLevAdr1.Text = _dtDebitorByNo.Rows[0]["Adresse1"].ToString();
                    tbLevAdr2.Text = _dtDebitorByNo.Rows[0]["Adresse2"].ToString();
                    tbLevPostNr.Text = _dtDebitorByNo.Rows[0]["PostNr"].ToString();
                    tbLevBy.Text = _dtDebitorByNo.Rows[0]["Bynavn"].ToString();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs LevNr_AfterCloseUp (#_dtDebitorTemp)", ex, "");
                }
            }
        }

        /// <summary>
        /// Hides every column of the combo's first band, then reveals only DebitorNr and Navn at
        /// visible positions 1 and 2, with widths 70 and 270. A click then selects one whole row.
        /// During the hiding loop, each column is also assigned to GridFilter.Column in turn.
        /// </summary>
        private void LevNr_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _ix = 0;

            UltraGridBand band0 = e.Layout.Bands[0];
            for (int x = 0; x <= band0.Columns.Count - 1; x++)
            {
                band0.Columns[x].Hidden = true;
                GridFilter.Column = band0.Columns[x];
            }
            _ix++;
            band0.Columns["DebitorNr"].Header.Caption = "DebitorNr";
            band0.Columns["DebitorNr"].Width = 70;
            band0.Columns["DebitorNr"].Header.VisiblePosition = _ix;
            band0.Columns["DebitorNr"].Hidden = false;
            band0.Columns["DebitorNr"].CellAppearance.TextHAlign = HAlign.Left;
            _ix++;
            band0.Columns["Navn"].Header.Caption = "Navn";
            band0.Columns["Navn"].Width = 270;
            band0.Columns["Navn"].Header.VisiblePosition = _ix;
            band0.Columns["Navn"].Hidden = false;
            band0.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Handles the delete key for order lines. It first discards uncommitted line edits, then
        /// refuses lines flagged as sent to invoice and asks for confirmation before deleting.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            if (1 == 1)
            {
                remove_tmp_row();

                bool _deleteActiveRow = true;
                if (grid_lines.ActiveRow != null)
                {
                    bool is_sendt_to_invoice = false;
                    // The flag is parsed from its text, so a blank or unparseable cell counts as
                    // not sent and the line may be deleted.
                    bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_sendt_to_invoice);
                    if (!is_sendt_to_invoice)
                    {
                        if (LandaroMessageBox.Show("Ønsker du at slette linjen" + Environment.NewLine + "[ " + grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ]", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Row index, id, identification id and item number are captured before
                            // anything is deleted, because the stock update after the delete still
                            // needs the id and the item number.
                            DataRow _drCurr = ((DataRowView)bs_lines.Current).Row;
                            int _currRowIndex = ds_lines.Tables[lines_tbl_name].Rows.IndexOf(_drCurr);
                            int _currLineIndex = grid_lines.ActiveRow.ListIndex;
                            int _id = 0;
                            Int32.TryParse(_drCurr["id"].ToString(), out _id);
                            long _identification_id = 0;
                            long.TryParse(grid_lines.ActiveRow.Cells["identification_id"].Value.ToString(), out _identification_id);
                            string _item_no = "";
                            _item_no = grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();
                            if (_deleteActiveRow)
                            {
                                grid_lines.Refresh();
                                using (db_conn _conn = new db_conn(Name))
                                {
                                    // Copy_OPGLIN_TMP_to_DEL is called with the line id on its own
                                    // connection before the row leaves the table. It runs whether
                                    // or not the delete below succeeds.
                                    db_work_order_func.Copy_OPGLIN_TMP_to_DEL(_id, _conn.da, _conn.cn);
                                }
                                // DoDelete gets the lines table, the row's index and the key
                                // column name. Only a return value of 1 leads to the stock, grid
                                // and totals updates, while the header save further down runs
                                // either way.
                                if (DbFunctionsAll.DoDelete(ds_lines.Tables[lines_tbl_name], _currRowIndex, "Id") == 1)
                                {
                                    // Lines with an identification id above 0 have their stock
                                    // transactions deleted and the item's stock sum recomputed
                                    // from the remaining transactions. Lines with 0 skip this
                                    // step.
                                    if (_identification_id > 0)
                                    {
                                        using (db_conn _conn = new db_conn(Name))
                                        {
                                            _dt_inven_transact = new DataTable();
                                            _dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, _conn.da);
                                            _dt_inven_transact.Clear();
                                            // Opdater lagersum for produkt ud fra lagertransaktioner
                                            InventoryFunctions.update_invensum_from_inven_transactions_one_product(_item_no, _conn.da, false, false);
                                        }
                                    }
                                    grid_lines.ActiveRow.Delete(false);
                                    // AcceptChanges after the grid delete makes the removal final
                                    // in the dataset, so a later remove_tmp_row and its
                                    // RejectChanges cannot bring the line back.
                                    ds_lines.AcceptChanges();

                                    DataRow _hdrCurrent = ((DataRowView)bs_headers.Current).Row;
                                    int _headerCurrRowIndex = ds_headers.Tables[header_tbl_name].Rows.IndexOf(_hdrCurrent);
                                    //Activate row again after deletion
                                    try
                                    {
                                        // Reselects the row just above the deleted one, or the
                                        // first row when the deleted line was at index 0. A
                                        // failure here is logged without stopping the totals
                                        // update.
                                        if (grid_lines.Rows.Count > 0)
                                        {
                                            if (_currLineIndex > 0)
                                            {
                                                grid_lines.Rows[_currLineIndex - 1].Activate();
                                                grid_lines.Rows[(_currLineIndex - 1)].Selected = true;
                                            }
                                            else
                                            {
                                                grid_lines.Rows[0].Activate();
                                                grid_lines.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs DeleteKey_Pressed (#ActivateRow)", ex, "");
                                    }

                                    // With no lines left, every line detail box, including the VAT
                                    // percent, is set to a zero amount formatted as 0.00 in the
                                    // current culture.
                                    if (grid_lines.Rows.Count == 0)
                                    {
                                        decimal pAfgiftDkk = 0;
                                        string pAfgiftDkk2 = string.Format("{0:F2}", pAfgiftDkk.ToString("#,##0.00"));
                                        tbAfgiftPrEnhed.Text = pAfgiftDkk2;
                                        tbAfgiftPrLinje.Text = pAfgiftDkk2;
                                        tbLinjeSubtotal.Text = pAfgiftDkk2;
                                        tbLinjeMomsPligtigBelob.Text = pAfgiftDkk2;
                                        tbLinjeMomsBelob.Text = pAfgiftDkk2;
                                        tbLinjeMomsProcent.Text = pAfgiftDkk2;
                                        tbLinjeTotalBelobInklMoms.Text = pAfgiftDkk2;
                                    }
                                    // CalcTotals runs only after a successful delete. The header
                                    // save below runs for every confirmed deletion.
                                    CalcTotals();

                                }
                                DbFunctionsAll.DoInsertUpdateCancel("save", bs_headers, ds_headers, header_tbl_name, 1, true, "id");
                            }
                            else
                            {
                                LandaroMessageBox.Show("Linje med bilag: [ " + grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ] kunne ikke slettes!\nPrøv igen!", "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        // Lines flagged as sent to invoice are never deleted here; the user only
                        // gets a warning.
                        LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke slettes!", "Slette advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

    }
}
