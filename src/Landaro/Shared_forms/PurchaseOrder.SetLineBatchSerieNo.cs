/*
 * Prepares purchase-order grid rows for display and moves batch and serial stock records from a
 * purchase order onto a work order. When a row is first initialized, GridLines_InitializeRow turns
 * a negative price into a negative quantity and calls SetLineBatchSerieNo to fill the batch and
 * serial text cells. It also sets a note marker and the row colours. MoveBatchSerieNoLocation
 * reads the work-order header and lines, then the purchase lines that carry batch or serial
 * numbers. For each matching inventory record it adds a work-order record, moves one unit of
 * quantity, saves, and finally runs one database update over the inventory records.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Licens_tools;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using LicensLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        private void GridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Layout setup is kept in GridLinesInitializeLayout so it can also be run outside this
            // grid event.
            GridLinesInitializeLayout();
        }

        private void GridLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow gridRow = e.Row;
            // Runs only on a row's first initialization; a re-initialization of the same row skips
            // the sign change, so the price and quantity are not flipped a second time.
            if (!e.ReInitialize)
            {
                // Recomputed for every row that is initialized for the first time.
                LastLineColumn = FindLastLineColumn();

                var LineType1 = 0;
                // TryParse leaves 0 when the cell is null or not a number, so such a row is
                // treated as line type 0.
                int.TryParse(Convert.ToString(e.Row.Cells["LinieType"].Value), out LineType1);
                var LineType = (Utilities.PurchaseLineTypes)0;
                LineType = (Utilities.PurchaseLineTypes)LineType1;

                decimal pris;
                decimal.TryParse(Convert.ToString(e.Row.Cells["Pris"].Value), out pris);
                // A negative price is stored as a positive price with the quantity negated, which
                // keeps the sign of the line total; for example Pris -50 and Antal 2 become Pris
                // 50 and Antal -2.
                if (pris < 0)
                {
                    pris = Math.Abs(pris);
                    decimal antal;
                    // An unparsable quantity reads as 0 and stays 0 after negation.
                    decimal.TryParse(Convert.ToString(e.Row.Cells["Antal"].Value), out antal);
                    antal = antal * -1;
                    e.Row.Cells["Pris"].Value = Math.Abs(pris);
                    e.Row.Cells["Antal"].Value = antal;
                }

                // Fills the batch and serial display cells before the colours below are applied.
                SetLineBatchSerieNo(e.Row);

                // The note marker column is optional in the band, so it is only written when it
                // exists.
                if (gridRow.Band.Columns.Exists("NotatText"))
                {
                    // "N" marks a description that tools.IsMultiLine reports as multi-line, and
                    // "n" marks a single-line one.
                    if (tools.IsMultiLine(Convert.ToString(e.Row.Cells["Betegnelse"].Value)))
                    {
                        e.Row.Cells["NotatText"].Value = "N";
                    }
                    else
                    {
                        e.Row.Cells["NotatText"].Value = "n";
                    }
                }

                // Colours are chosen from the line type parsed above, not from the raw cell value.
                SetLineCellColors(e.Row, LineType);
            }
        }

        /// <summary>
        /// Writes a display value and a disabled-state text colour into BatchNoText and SerieNrText
        /// from the row's tracking codes and numbers. It does nothing unless
        /// LicenseUtils.BatchSerie is set.
        /// </summary>
        private void SetLineBatchSerieNo(UltraGridRow _row)
        {
            if (LicenseUtils.BatchSerie)
            {
                // Records whether the optional BatchNoText column exists; the number is still read
                // when it does not, but nothing is written.
                bool bool_e = false;
                string BSNoText1 = "";
                short BatchSerieKode1 = 0;
                if (_row.Cells.Exists("BatchNoText"))
                {
                    bool_e = true;
                    // Cleared first so no earlier value is left behind when no branch below writes
                    // the cell.
                    _row.Cells["BatchNoText"].Value = "";
                }
                // BatchNr holds the batch tracking code; a null or unparsable value leaves 0,
                // which falls to the final else branch.
                if (_row.Cells["BatchNr"].Value != null) short.TryParse(_row.Cells["BatchNr"].Value.ToString(), out BatchSerieKode1);

                // Batch-tracked codes, locked or not: an empty batch number shows "#" in red to
                // flag the missing number, and a filled one shows the number in blue.
                if (BatchSerieKode1 == (short)Utilities.BatchSerieCode.BatchSerie || BatchSerieKode1 == (short)Utilities.BatchSerieCode.BatchSerieLock)
                {
                    if (_row.Cells["batch_number"].Value != null) BSNoText1 = _row.Cells["batch_number"].Value.ToString();

                    if (bool_e)
                    {
                        if (BSNoText1 == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = BSNoText1;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                    }
                }
                else if (BatchSerieKode1 == (short)Utilities.BatchSerieCode.KvaliteKontrol || BatchSerieKode1 == (short)Utilities.BatchSerieCode.KvaliteKontrolLock)
                {
                    if (_row.Cells["batch_number"].Value != null) BSNoText1 = _row.Cells["batch_number"].Value.ToString();

                    if (bool_e)
                    {
                        if (BSNoText1 == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = BSNoText1;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                    }
                }
                else
                {
                    if (_row.Cells["batch_number"].Value != null) BSNoText1 = _row.Cells["batch_number"].Value.ToString();

                    if (bool_e)
                    {
                        if (BSNoText1 != "")
                        {
                            _row.Cells["BatchNoText"].Value = BSNoText1;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = "-";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Black;
                        }
                    }
                }

                // Same scheme as the batch section, using the SerieNrText column, the SnBnKode
                // code and serial_number.
                bool bool_f = false;
                string SerieNoText1 = "";
                short SerieNrKode1 = 0;
                if (_row.Cells.Exists("SerieNrText"))
                {
                    bool_f = true;
                    _row.Cells["SerieNrText"].Value = "";
                }
                // A null or unparsable SnBnKode leaves code 0 and so falls to the untracked
                // branch.
                if (_row.Cells["SnBnKode"].Value != null) short.TryParse(_row.Cells["SnBnKode"].Value.ToString(), out SerieNrKode1);

                // Serial-tracked codes, locked or not: a missing serial number shows "#" in red,
                // and a present one shows in blue.
                if (SerieNrKode1 == (short)Utilities.SerieNoCode.SerieNo || SerieNrKode1 == (short)Utilities.SerieNoCode.SerieNoLock)
                {
                    if (_row.Cells["serial_number"].Value != null) SerieNoText1 = _row.Cells["serial_number"].Value.ToString();

                    if (bool_f)
                    {
                        if (SerieNoText1 == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = SerieNoText1;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                    }
                }
                else if (SerieNrKode1 == (short)Utilities.SerieNoCode.Unik_SerieNo || SerieNrKode1 == (short)Utilities.SerieNoCode.Unik_SerieNoLock)
                {
                    if (_row.Cells["serial_number"].Value != null) SerieNoText1 = _row.Cells["serial_number"].Value.ToString();

                    if (bool_f)
                    {
                        if (SerieNoText1 == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = SerieNoText1;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                    }
                }
                else
                {
                    if (_row.Cells["serial_number"].Value != null) SerieNoText1 = _row.Cells["serial_number"].Value.ToString();

                    if (bool_f)
                    {
                        if (SerieNoText1 != "")
                        {
                            _row.Cells["SerieNrText"].Value = SerieNoText1;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = "-";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes a work order, found by BilagsNr == WorkOrderId, and the purchase header id
        /// New_hvd_id. It hands that purchase's batch and serial inventory records to matching
        /// work-order lines, one unit per record.
        /// </summary>
        private void MoveBatchSerieNoLocation(int WorkOrderId, int New_hvd_id)
        {
            // Each matched inventory record moves exactly this quantity: 1 is taken from
            // rest_quantity and added to sales_quantity.
            decimal Result_qty = 1;
            List<OPGLIN_TMP> Po_Lines = new List<OPGLIN_TMP>();
            using (LandaroStdDirectoriesEntities StdDirCtx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The header is looked up by its BilagsNr, and only its Id is used below.
                var Wo_Header = StdDirCtx.OPGHVD_TMP.Where(w => w.BilagsNr == WorkOrderId).FirstOrDefault();

                // The work-order lines are copied into memory before the context is disposed, so
                // the matching below runs in memory and not as queries.
                Po_Lines = StdDirCtx.OPGLIN_TMP.Where(w => w.wo_head_id == Wo_Header.Id).ToList();
            }

            // With no work-order lines nothing is read or written, and the closing stock-date
            // update is skipped as well.
            if (Po_Lines.Count > 0)
            {
                List<PurchLine> SerieBatchNoLines = new List<PurchLine>();
                using (LandaroPurchaseOrdersEntities PoCtx = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                {
                    // Only purchase lines that carry a serial or a batch number can have inventory
                    // records to move.
                    SerieBatchNoLines = PoCtx.PurchLine.Where(w => w.Hvd_id == New_hvd_id && (!string.IsNullOrEmpty(w.serial_number) || !string.IsNullOrEmpty(w.batch_number))).ToList();
                }

                try
                {
                    using (List<PurchLine>.Enumerator POEnumer = SerieBatchNoLines.GetEnumerator())
                    {
                        while (POEnumer.MoveNext())
                        {
                            PurchLine Po_line = POEnumer.Current;

                            string item_no = Po_line.VareNr;

                            // serial_number can hold several numbers separated by '|'; for example
                            // "A1|A2" gives ["A1","A2"]. A null value gives a one-item list [""],
                            // which matches records whose serie_number is "".
                            List<string> SerialNoList = (Po_line.serial_number ?? "").Split('|').ToList();
                            // A new inventory context is opened for each purchase line, so tracked
                            // changes do not carry over between lines.
                            using (LandaroInventoryEntities InvCtx = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "MoveBatchSerieNoLocation")))
                            {
                                // Selects this purchase's records under the ProdBok module that
                                // are still free: no debitor and sales_id 0. They must have the
                                // line's item and batch and one of its serial numbers; the list
                                // Contains becomes an IN filter in the query.
                                List<inven_serie_no> requested_batchSerie_NoLines = InvCtx.inven_serie_no.Where(w => w.Company == GlobalVar.ActiveId
                                && w.item_no == item_no
                                && w.debitor_no == ""
                                && w.purch_id == New_hvd_id
                                && w.sales_id == 0
                                && w.line_module == (int)WorkOrderMirror.LineModule.ProdBok
                                && w.batch_no == Po_line.batch_number
                                && SerialNoList.Contains(w.serie_number)).ToList();
                                foreach (inven_serie_no batch_serie_no in requested_batchSerie_NoLines)
                                {
                                    if (batch_serie_no != null)
                                    {
                                        // A work-order line matches when its serial and batch
                                        // strings equal the purchase line's, its note is "B:"
                                        // followed by the purchase line's BilagsNr, and Antal is
                                        // equal. The first such line is used.
                                        var WoLine = Po_Lines.Where(s =>
                                        {
                                            if (s.serial_number == Po_line.serial_number && s.batch_number == Po_line.batch_number)
                                            {
                                                if (s.note == $"B:{Po_line.BilagsNr}")
                                                {
                                                    return s.Antal == Po_line.Antal;
                                                }
                                            }
                                            return false;
                                        }).FirstOrDefault();

                                        // A match creates a new Stock-module record tied to the
                                        // work-order line. Without a match the free record is only
                                        // updated.
                                        if (WoLine != null)
                                        {
                                            short line_module = (short)Utilities.WorkOrderLineModule.Stock;
                                            // debitor_no joins the work-order BilagsNr and line
                                            // Id, for example "1042|7", which binds the new record
                                            // to one work-order line.
                                            var debitor_no = WoLine.BilagsNr.ToString() + "|" + WoLine.Id.ToString();
                                            int sales_id = WoLine.wo_head_id;

                                            // The new record copies the source record's fields,
                                            // takes one unit from rest_quantity and adds one to
                                            // sales_quantity. invoice_id keeps the source record's
                                            // id as a back-reference.
                                            inven_serie_no newLine = new inven_serie_no
                                            {
                                                id = batch_serie_no.id,
                                                Company = batch_serie_no.Company,
                                                line_module = line_module,
                                                line_type = batch_serie_no.line_type,
                                                item_no = batch_serie_no.item_no,
                                                batch_no = batch_serie_no.batch_no,
                                                serie_number = batch_serie_no.serie_number,
                                                purch_no = batch_serie_no.purch_no,
                                                purch_id = batch_serie_no.purch_id,
                                                purch_date = batch_serie_no.purch_date,
                                                creditor_no = batch_serie_no.creditor_no,
                                                purch_quantity = batch_serie_no.purch_quantity,

                                                rest_quantity = batch_serie_no.rest_quantity - Result_qty,

                                                invoice_no = batch_serie_no.invoice_no,
                                                invoice_id = batch_serie_no.id,
                                                invoice_date = batch_serie_no.invoice_date,
                                                debitor_no = debitor_no,
                                                sales_id = sales_id,
                                                sales_quantity = batch_serie_no.sales_quantity + Result_qty,

                                                trans_akt = batch_serie_no.trans_akt,

                                                mps_no = batch_serie_no.mps_no,
                                                mps_id = batch_serie_no.mps_id,
                                                mps_date = batch_serie_no.mps_date,
                                                mps_quantity = batch_serie_no.mps_quantity,

                                                c_date = DateTime.Now,
                                                c_by = GlobalVar._CurrentUserId,
                                                m_date = DateTime.Now,
                                                m_by = GlobalVar._CurrentUserId,

                                                in_stock_date = batch_serie_no.in_stock_date
                                            };

                                            // When the purchase line has both a serial and a batch
                                            // number, a batch-level record with an empty
                                            // serie_number is kept next to the per-serial records.
                                            if (!string.IsNullOrEmpty(Po_line.serial_number) && !string.IsNullOrEmpty(Po_line.batch_number)) //Unik Serie og Batch no
                                            {
                                                // Looks for the purchase's batch-level record under
                                                // ProdBok and moves one unit on it. Its id becomes
                                                // org_id for the new batch-level record.
                                                var PoBatchStock = InvCtx.inven_serie_no.Where(w => w.Company == batch_serie_no.Company
                                                && w.line_module == (int)WorkOrderMirror.LineModule.ProdBok
                                                && w.item_no == batch_serie_no.item_no
                                                && w.batch_no == batch_serie_no.batch_no
                                                && w.serie_number == ""
                                                && w.purch_no == batch_serie_no.purch_no).FirstOrDefault();
                                                var org_id = 0;
                                                if (PoBatchStock != null)
                                                {
                                                    PoBatchStock.rest_quantity = PoBatchStock.rest_quantity - Result_qty;
                                                    PoBatchStock.sales_quantity = PoBatchStock.sales_quantity + Result_qty;
                                                    PoBatchStock.m_date = DateTime.Now;
                                                    PoBatchStock.m_by = GlobalVar._CurrentUserId;
                                                    org_id = PoBatchStock.id;
                                                }
                                                // Checks whether this work-order line already has a
                                                // batch-level record for the same item, batch and
                                                // purchase.
                                                var WoBatchStock = InvCtx.inven_serie_no.Where(w => w.Company == newLine.Company && w.line_module == newLine.line_module && w.item_no == newLine.item_no && w.batch_no == newLine.batch_no && w.serie_number == "" && w.purch_no == newLine.purch_no && w.debitor_no == newLine.debitor_no).FirstOrDefault();
                                                if (WoBatchStock == null)
                                                {
                                                    // Without one, newLine becomes that batch-level
                                                    // record: it takes the purchase batch record's
                                                    // quantities just updated, if that record exists,
                                                    // and links to it through org_id.
                                                    newLine.rest_quantity = PoBatchStock != null ? PoBatchStock.rest_quantity : newLine.rest_quantity;
                                                    newLine.sales_quantity = PoBatchStock != null ? PoBatchStock.sales_quantity : newLine.sales_quantity;
                                                    newLine.serie_number = "";
                                                    newLine.invoice_id = org_id;
                                                    InvCtx.inven_serie_no.Add(newLine);

                                                    // The serial-level record is built from a copy of
                                                    // newLine's current values, so it has the same
                                                    // quantities and keys but its own serial number and
                                                    // a link to the source record.
                                                    inven_serie_no serialItem = (inven_serie_no)InvCtx.Entry(newLine).CurrentValues.ToObject();
                                                    serialItem.serie_number = batch_serie_no.serie_number;
                                                    serialItem.invoice_id = batch_serie_no.id;
                                                    InvCtx.inven_serie_no.Add(serialItem);
                                                }
                                                else
                                                {
                                                    // When a batch-level record already exists, only
                                                    // newLine, still carrying its serial number, is
                                                    // added.
                                                    InvCtx.inven_serie_no.Add(newLine);
                                                }
                                            }
                                            else InvCtx.inven_serie_no.Add(newLine);

                                            // The source record gives up the moved unit in every
                                            // matched case.
                                            batch_serie_no.rest_quantity = batch_serie_no.rest_quantity - Result_qty;
                                            batch_serie_no.sales_quantity = batch_serie_no.sales_quantity + Result_qty;
                                            batch_serie_no.m_date = DateTime.Now;
                                            batch_serie_no.m_by = GlobalVar._CurrentUserId;
                                        }
                                        else
                                        {
                                            // Unmatched free records get sales_quantity set to 0,
                                            // and their rest_quantity is left as it was.
                                            batch_serie_no.sales_quantity = 0;
                                            batch_serie_no.m_date = DateTime.Now;
                                            batch_serie_no.m_by = GlobalVar._CurrentUserId;
                                        }
                                        // Changes are saved once per inventory record, so records
                                        // already saved stay written even if a later step throws
                                        // and the exception is caught below.
                                        InvCtx.SaveChanges();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Runs once after all purchase lines, whether or not an exception was caught
                // above, through a db_conn opened with the form's Name.
                using (db_conn pConnection = new db_conn(this.Name))
                {
                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(pConnection.da, pConnection.cn);
                }
            }
        }
    }
}
