/*
 * Handles the F3 button on the sale form: it adds the pending item through InsertNewItem and, when
 * the price-book module and group-only discounting are both switched on, reprices sale lines that
 * share a discount group. The newest PosLine row is checked against GetFromDiscountGroupOnly, may
 * be split into extra lines, and the indexes of lines to reprice are collected in a one-column
 * helper table. A repricing pass then writes percent, discount amount and line amounts and saves
 * each row through DoUpdate. A second pass combines the new line with other unused lines of the
 * same group. Negative quantities follow the same path with signs flipped.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Dallelix {
    public partial class LandaroPosSale2 : Form {

        /// <summary>
        /// Builds an empty table with one Int32 column, IndexNo, which holds row indexes into the
        /// PosLine table for the repricing passes. The column rejects DBNull, so every row added
        /// must set IndexNo. The caller reuses one instance: it fills it, reads it, clears it and
        /// refills it for the group pass.
        /// </summary>
        private static DataTable CreateTableToLineCounter() {
            DataTable lineCounter = new DataTable();
            lineCounter.Clear();
            DataColumn IndexNo = new DataColumn("IndexNo");
            IndexNo.DataType = System.Type.GetType("System.Int32");
            IndexNo.AllowDBNull = false;
            lineCounter.Columns.Add(IndexNo);

            return lineCounter;
        }

        /// <summary>
        /// Does nothing while the employee-login panel is visible. Otherwise it prepares the
        /// payment cart if needed, inserts the item, optionally applies group discounts, and
        /// finally refreshes totals, updates the pay cart and clears the entry fields. The last
        /// three steps run only when InsertNewItem succeeds, whether or not any discount logic ran.
        /// </summary>
        private void buF3_Click(object sender, EventArgs e) {
            if (!paMedArbejderLogin.Visible) {
                // An empty PosKart table is filled by MakePayKart before the item is inserted.
                // When it already has rows, it is left as it is.
                if (_dsPos.Tables["PosKart"].Rows.Count == 0) {
                    MakePayKart();
                }

                // Every step below depends on InsertNewItem returning true. A false result skips
                // discounting and also the total refresh and ClearItem calls at the end, so the
                // entry fields keep their content.
                if (InsertNewItem()) {
                    // Discounting runs only when the license flag, _UsePriceDiscount and
                    // _UsePriceDiscountGroupOnly are all true. If any of them is false, control
                    // goes straight to UpdateFormTotal.
                    if (LicenseUtils.ModPriceBook == true) {
                        if (_UsePriceDiscount) {
                            if (_UsePriceDiscountGroupOnly) {
                                // newItemInserted decides whether the group pass below runs. It is
                                // set when the new line got no price of its own, or when a split
                                // left a remainder line. prevSaleQty carries the running quantity
                                // offered to the lookup, and -1 marks it as not yet started.
                                bool newItemInserted = false;
                                int discountGroupId = -1;
                                decimal saleQty = 0.00M, discountPrice = 0.00M, discountGroupProcent = 0.00M, discountProcent = 0.00M, discountQuantityToRest = 0.00M;
                                decimal prevSaleQty = 0.00M;
                                bool prevDiscountUsed = false;
                                DataTable lineCounter = CreateTableToLineCounter();

                                //Last Line
                                discountPrice = 0.00M;
                                discountGroupProcent = 0.00M;
                                discountProcent = 0.00M;
                                discountQuantityToRest = 0.00M;

                                // The newest sale line is taken to be the last row of PosLine, the
                                // row InsertNewItem is expected to have appended. All split lines
                                // created below are appended after it.
                                int row = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                saleQty = 0.00M;
                                // TryParse sets saleQty to 0 when the cell does not parse. This
                                // value picks the branch: above zero runs this block, below zero
                                // runs the else branch further down, and exactly zero runs
                                // neither, so no discount is applied.
                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[row]["ItemQuantity"].ToString(), out saleQty);
                                if (saleQty > 0.00M) {
                                    discountGroupId = 0;
                                    int.TryParse(_dsPos.Tables["PosLine"].Rows[row]["DiscountGroupId"].ToString(), out discountGroupId);
                                    prevDiscountUsed = false;
                                    bool.TryParse(_dsPos.Tables["PosLine"].Rows[row]["DiscountUsed"].ToString(), out prevDiscountUsed);

                                    // Only a line that has a group id above zero and is not
                                    // already marked DiscountUsed is looked up. If this test
                                    // fails, lineCounter stays empty, discountPrice stays 0 and
                                    // newItemInserted stays false, so both passes below do nothing
                                    // for this click.
                                    if (discountGroupId > 0 & saleQty > 0.00M & prevDiscountUsed == false) {
                                        discountPrice = 0.00M;
                                        discountGroupProcent = 0.00M;
                                        discountProcent = 0.00M;
                                        discountQuantityToRest = 0.00M;

                                        // The lookup fills its four ref outputs for this customer,
                                        // currency, group and quantity. As the code uses them, a
                                        // discountPrice above zero means a group price applies,
                                        // and discountQuantityToRest is the part of saleQty that
                                        // the offer does not cover and that must go onto separate
                                        // lines.
                                        Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, saleQty, GlobalVar.ActiveStdValuta, discountGroupId, ref discountPrice, ref discountGroupProcent, ref discountProcent, ref discountQuantityToRest);

                                        // When the lookup gives no price for this quantity alone,
                                        // newItemInserted is set further down. The group pass then
                                        // tries to reach a priced quantity by adding other unused
                                        // lines of the same group.
                                        if (discountPrice > 0.00M) {
                                            // A positive rest means only part of the quantity
                                            // qualifies. The current line is cut down to that
                                            // part, and the rest is spread over new copies of the
                                            // line that start out undiscounted.
                                            if (discountQuantityToRest > 0.00M) {
                                                int LineNumber = 0, newLineNumber = 0, newLineRow = 0;
                                                int.TryParse(_dsPos.Tables["PosLine"].Rows[row]["LineNumber"].ToString(), out LineNumber);
                                                newLineNumber = LineNumber;
                                                newLineRow = row;
                                                // thisSaleQty is the part that qualifies and is also
                                                // the chunk size used for the copies. Example:
                                                // saleQty 7 with a rest of 5 gives thisSaleQty 2, so
                                                // the current line becomes quantity 2.
                                                decimal thisSaleQty = saleQty - discountQuantityToRest;

                                                //Modify current line
                                                _dsPos.Tables["PosLine"].Rows[row]["ItemQuantity"] = thisSaleQty;
                                                decimal curSalePrice = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[row]["ItemPrice"].ToString(), out curSalePrice);
                                                // The amount is recomputed from the reduced quantity
                                                // and rounded to two decimals with midpoints away
                                                // from zero. Example: 3 × 12.345 = 37.035, which
                                                // becomes 37.04. Both ItemAmount and ItemAmountVal
                                                // receive the same value.
                                                decimal curAmount = Math.Round(thisSaleQty * curSalePrice, 2, MidpointRounding.AwayFromZero);
                                                _dsPos.Tables["PosLine"].Rows[row]["ItemAmount"] = curAmount;
                                                _dsPos.Tables["PosLine"].Rows[row]["ItemAmountVal"] = curAmount;
                                                _dsPos.Tables["PosLine"].EndInit();
                                                // AcceptChanges marks the edited row as Unchanged in
                                                // the DataTable before the copies are appended.
                                                _dsPos.Tables["PosLine"].AcceptChanges();

                                                // The shortened original line is always listed for
                                                // repricing, so it receives the group price in the
                                                // pass below.
                                                DataRow lc = lineCounter.NewRow();
                                                lc["IndexNo"] = row;
                                                lineCounter.Rows.Add(lc);
                                                lineCounter.AcceptChanges();

                                                // Each round uses one new line number after the
                                                // original and cuts off one chunk of thisSaleQty
                                                // until the rest is used up. Tracing saleQty 7, rest
                                                // 5, chunk 2: rest 5 ≥ 2 adds a line of 2 and leaves
                                                // 3; then 3 ≥ 2 adds a line of 2 and leaves 1; then
                                                // 1 < 2 adds a final line of 1. The result is lines
                                                // of 2, 2, 2 and 1.
                                                while (discountQuantityToRest > 0.00M) {
                                                    //NewLineNumber & Row
                                                    newLineNumber++;
                                                    // When at least one full chunk remains, a copy with
                                                    // quantity thisSaleQty is added, and that copy is
                                                    // also queued for repricing.
                                                    if (discountQuantityToRest >= thisSaleQty) {
                                                        discountQuantityToRest -= thisSaleQty;

                                                        DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                                                        // The copy takes every column value of the original
                                                        // line, then gets its own LineNumber, chunk quantity
                                                        // and amount. DiscountUsed is forced to false so
                                                        // that the repricing pass can mark it.
                                                        dr.ItemArray = _dsPos.Tables["PosLine"].Rows[row].ItemArray;
                                                        dr["LineNumber"] = newLineNumber;
                                                        dr["ItemQuantity"] = thisSaleQty;
                                                        dr["DiscountUsed"] = false;
                                                        curSalePrice = 0.00M;
                                                        decimal.TryParse(dr["ItemPrice"].ToString(), out curSalePrice);
                                                        curAmount = Math.Round(thisSaleQty * curSalePrice, 2, MidpointRounding.AwayFromZero);
                                                        dr["ItemAmount"] = curAmount;
                                                        dr["ItemAmountVal"] = curAmount;
                                                        _dsPos.Tables["PosLine"].Rows.Add(dr);

                                                        // Before the save call, the grid's last row, where
                                                        // the appended line is expected to appear, is
                                                        // activated and selected.
                                                        uGridItems.Rows[uGridItems.Rows.Count - 1].Activate();
                                                        uGridItems.Rows[uGridItems.Rows.Count - 1].Selected = true;
                                                        // The save helper is called once for each appended
                                                        // line, with the "Save" action, the PosLine table
                                                        // name and "Id" as the key column.
                                                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                                                        // Because row was the last index and copies are only
                                                        // appended, the copies sit at row+1, row+2 and so
                                                        // on. Each increment therefore matches the index of
                                                        // the copy just added.
                                                        newLineRow++;

                                                        lc = lineCounter.NewRow();
                                                        lc["IndexNo"] = newLineRow;
                                                        lineCounter.Rows.Add(lc);
                                                        lineCounter.AcceptChanges();
                                                    } else {
                                                        // The remainder copy is not queued for repricing, so
                                                        // it keeps the plain item price. Only this branch
                                                        // sets newItemInserted. When the rest divides evenly
                                                        // into chunks, for example saleQty 4 with a rest of
                                                        // 2, no remainder line is created and the group pass
                                                        // is skipped.
                                                        if (discountQuantityToRest > 0.00M) {
                                                            DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                                                            dr.ItemArray = _dsPos.Tables["PosLine"].Rows[row].ItemArray;
                                                            dr["LineNumber"] = newLineNumber;
                                                            dr["ItemQuantity"] = discountQuantityToRest;
                                                            dr["DiscountUsed"] = false;
                                                            curSalePrice = 0.00M;
                                                            decimal.TryParse(dr["ItemPrice"].ToString(), out curSalePrice);
                                                            curAmount = Math.Round(discountQuantityToRest * curSalePrice, 2, MidpointRounding.AwayFromZero);
                                                            dr["ItemAmount"] = curAmount;
                                                            dr["ItemAmountVal"] = curAmount;
                                                            _dsPos.Tables["PosLine"].Rows.Add(dr);

                                                            uGridItems.Rows[uGridItems.Rows.Count - 1].Activate();
                                                            uGridItems.Rows[uGridItems.Rows.Count - 1].Selected = true;
                                                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                                            newItemInserted = true;
                                                            discountQuantityToRest = 0.00M;
                                                        }
                                                    }
                                                }
                                            } else {
                                                //Add to updateCheck
                                                DataRow dr = lineCounter.NewRow();
                                                // A rest of zero means the whole line qualifies, so
                                                // only the line itself is queued for repricing.
                                                dr["IndexNo"] = row;
                                                lineCounter.Rows.Add(dr);
                                                lineCounter.AcceptChanges();
                                            }
                                        } else {
                                            // No price for the line alone, so the group pass below
                                            // is allowed to run.
                                            newItemInserted = true;
                                        }
                                    }

                                    // The repricing pass runs only if something was queued and the
                                    // single lookup returned a nonzero price. That one
                                    // discountPrice is applied to every queued index.
                                    if (lineCounter.Rows.Count > 0 && discountPrice != 0.00M) {
                                        foreach (DataRow r in lineCounter.Rows) {
                                            int rr = -1;
                                            int.TryParse(r["IndexNo"].ToString(), out rr);
                                            if (rr >= 0) {
                                                decimal LineSalePrice = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemPrice"].ToString(), out LineSalePrice);
                                                // discountProcent is loaded from the row here. It is
                                                // replaced by a freshly computed percent only when
                                                // the line's price is above the offer.
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"].ToString(), out discountProcent);
                                                decimal LineSaleQty = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemQuantity"].ToString(), out LineSaleQty);

                                                bool update = false;
                                                try {
                                                    // Only lines priced above the group price are
                                                    // changed. A line already at or below the offer
                                                    // keeps its amount, and DiscountUsed stays false.
                                                    // Example: ItemPrice 50 with discountPrice 40 gives
                                                    // procent 0.8 and a discount percent of 20.
                                                    if (LineSalePrice > discountPrice) {
                                                        decimal procent = discountPrice / LineSalePrice;
                                                        discountProcent = 100.00M - (procent * 100.00M);
                                                        decimal thisSalePrice = 0.00M;
                                                        decimal thisDiscountAmount = 0.00M;
                                                        // The gross amount is recomputed from ItemPrice and
                                                        // ItemQuantity, not from the stored amount.
                                                        // Repricing the same index twice therefore gives the
                                                        // same result.
                                                        thisSalePrice = Math.Round(LineSaleQty * LineSalePrice, 2, MidpointRounding.AwayFromZero);

                                                        if (discountProcent > 0.00M) {
                                                            // The discount is computed as a percent of the
                                                            // rounded gross amount. Example: quantity 3 at price
                                                            // 50 gives 150.00; 150.00 / 100 × 20 = 30.00, so the
                                                            // line total becomes 120.00, which is quantity ×
                                                            // discountPrice.
                                                            thisDiscountAmount = Math.Round((thisSalePrice / 100.00M) * discountProcent, 2, MidpointRounding.AwayFromZero);
                                                            thisSalePrice = Math.Round(thisSalePrice - thisDiscountAmount, 2, MidpointRounding.AwayFromZero);
                                                        }

                                                        // Setting DiscountUsed to true keeps this line out
                                                        // of later lookups and out of the group scan on
                                                        // future clicks.
                                                        _dsPos.Tables["PosLine"].Rows[rr]["DiscountUsed"] = true;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"] = discountProcent;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountAmount"] = thisDiscountAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemAmount"] = thisSalePrice;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemAmountVal"] = thisSalePrice;
                                                        update = true;
                                                    }
                                                } catch {
                                                    update = false;
                                                }
                                                // The binding source's edit is ended and the table's
                                                // changes are accepted before DoUpdate is called.
                                                // DoUpdate receives the table, the row index rr and
                                                // a pipe-separated list of column names.
                                                if (update) {
                                                    _bsPosLines.EndEdit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rr, 0, false, "Id|LineNumber|Company");
                                                }
                                            }
                                        }
                                    }

                                    // The helper table is emptied and the lookup outputs are reset
                                    // so that the group pass starts without any indexes or a price
                                    // left over from the single-line step.
                                    lineCounter.Clear();

                                    /* DISCOUNT FOR GROUP */
                                    prevSaleQty = -1.00M;
                                    discountPrice = 0.00M;
                                    discountGroupProcent = 0.00M;
                                    discountProcent = 0.00M;
                                    discountQuantityToRest = 0.00M;

                                    // The group pass needs a real group id and a new line that did
                                    // not end up fully priced on its own. Both conditions come
                                    // from the block above.
                                    if (discountGroupId > 0 & newItemInserted) {
                                        int nrow = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                        // The unconditional break at the end of the body means the
                                        // loop body runs once, with nrow set to the last row as
                                        // the starting line.
                                        while (nrow >= 0) {
                                            saleQty = 0.00M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[nrow]["ItemQuantity"].ToString(), out saleQty);

                                            // The -1 sentinel starts the running quantity at the
                                            // starting line's own quantity. Later assignments in
                                            // the scan never set it back to -1.
                                            if (prevSaleQty <= -1.00M) {
                                                prevSaleQty = saleQty;
                                            }

                                            prevDiscountUsed = false;
                                            bool.TryParse(_dsPos.Tables["PosLine"].Rows[nrow]["DiscountUsed"].ToString(), out prevDiscountUsed);

                                            // An already discounted starting line, or a running
                                            // quantity of zero, skips the whole group search.
                                            if (prevSaleQty > 0.00M & prevDiscountUsed == false) {
                                                Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, prevSaleQty, GlobalVar.ActiveStdValuta, discountGroupId, ref discountPrice, ref discountGroupProcent, ref discountProcent, ref discountQuantityToRest);
                                                if (discountPrice > 0.00M) {
                                                    // If the starting line's quantity alone is fully
                                                    // covered, only that line is queued and the pass
                                                    // stops. When the lookup leaves a rest, that rest
                                                    // becomes the running quantity that the other lines
                                                    // are added to.
                                                    if (discountQuantityToRest == 0.00M) {
                                                        prevSaleQty = 0.00M;
                                                        DataRow dr = lineCounter.NewRow();
                                                        dr["IndexNo"] = nrow;
                                                        lineCounter.Rows.Add(dr);
                                                        lineCounter.AcceptChanges();
                                                        break;
                                                    } else {
                                                        prevSaleQty = discountQuantityToRest;
                                                    }
                                                }

                                                if (prevSaleQty > 0.00M) {
                                                    // Every other row is scanned from the last one down.
                                                    // Once prevSaleQty reaches zero, the check below
                                                    // stops any further matching for the remaining rows.
                                                    for (int group = _dsPos.Tables["PosLine"].Rows.Count - 1; group >= 0; group--) {
                                                        if (group != nrow) {
                                                            if (prevSaleQty > 0.00M) {

                                                                decimal grSaleQty = 0.00M;
                                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[group]["ItemQuantity"].ToString(), out grSaleQty);

                                                                int nGrDiscountGroupId = 0;
                                                                int.TryParse(_dsPos.Tables["PosLine"].Rows[group]["DiscountGroupId"].ToString(), out nGrDiscountGroupId);
                                                                bool nGrDiscountUsed = false;
                                                                bool.TryParse(_dsPos.Tables["PosLine"].Rows[group]["DiscountUsed"].ToString(), out nGrDiscountUsed);

                                                                // A row joins the group only if it has the same
                                                                // group id, a positive quantity and is not yet
                                                                // discounted. Rows of other groups and returned
                                                                // items are left out.
                                                                if (discountGroupId == nGrDiscountGroupId & grSaleQty > 0.00M & nGrDiscountUsed == false) {
                                                                    // The row's quantity is added to the running total
                                                                    // and the lookup is repeated with the combined
                                                                    // amount. Example: a starting line of 1 plus an
                                                                    // unused line of 2 in the same group asks for a
                                                                    // price on 3.
                                                                    prevSaleQty += grSaleQty;

                                                                    Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, prevSaleQty, GlobalVar.ActiveStdValuta, discountGroupId, ref discountPrice, ref discountGroupProcent, ref discountProcent, ref discountQuantityToRest);
                                                                    if (discountPrice > 0.00M) {
                                                                        //Updare that lines
                                                                        bool nPrevDiscountUsed = false;
                                                                        bool.TryParse(_dsPos.Tables["PosLine"].Rows[nrow]["DiscountUsed"].ToString(), out nPrevDiscountUsed);

                                                                        // When a price is found, both the starting line and
                                                                        // the matched row are queued. The running quantity
                                                                        // then becomes the lookup's rest, or 0, which stops
                                                                        // further matching. A starting line queued in more
                                                                        // than one round is listed more than once, but it
                                                                        // reprices to the same values.
                                                                        if (nPrevDiscountUsed == false) {
                                                                            DataRow dr = lineCounter.NewRow();
                                                                            dr["IndexNo"] = nrow;
                                                                            lineCounter.Rows.Add(dr);
                                                                            lineCounter.AcceptChanges();

                                                                            DataRow ndr = lineCounter.NewRow();
                                                                            ndr["IndexNo"] = group;
                                                                            lineCounter.Rows.Add(ndr);
                                                                            lineCounter.AcceptChanges();

                                                                            if (discountQuantityToRest > 0.00M) {
                                                                                prevSaleQty = discountQuantityToRest;
                                                                            } else {
                                                                                prevSaleQty = 0.00M;
                                                                            }
                                                                        }
                                                                    } else {
                                                                        // A matching row for which the combined quantity
                                                                        // still has no price is queued as well. Whether it
                                                                        // is changed depends only on the discountPrice left
                                                                        // by the final lookup.
                                                                        DataRow ndr = lineCounter.NewRow();
                                                                        ndr["IndexNo"] = group;
                                                                        lineCounter.Rows.Add(ndr);
                                                                        lineCounter.AcceptChanges();
                                                                    }

                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }

                                    // This second repricing pass uses the discountPrice from the
                                    // last lookup of the group scan for every queued row. The
                                    // per-row math is the same as in the first pass.
                                    if (lineCounter.Rows.Count > 0 && discountPrice != 0.00M) {
                                        foreach (DataRow r in lineCounter.Rows) {
                                            int rr = -1;
                                            int.TryParse(r["IndexNo"].ToString(), out rr);
                                            if (rr >= 0) {
                                                decimal LineSalePrice = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemPrice"].ToString(), out LineSalePrice);
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"].ToString(), out discountProcent);
                                                decimal LineSaleQty = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemQuantity"].ToString(), out LineSaleQty);

                                                bool update = false;
                                                try {
                                                    if (LineSalePrice > discountPrice) {
                                                        decimal procent = discountPrice / LineSalePrice;
                                                        discountProcent = 100.00M - (procent * 100.00M);
                                                        decimal thisSalePrice = 0.00M;
                                                        decimal thisDiscountAmount = 0.00M;
                                                        thisSalePrice = Math.Round(LineSaleQty * LineSalePrice, 2, MidpointRounding.AwayFromZero);

                                                        if (discountProcent > 0.00M) {
                                                            thisDiscountAmount = Math.Round((thisSalePrice / 100.00M) * discountProcent, 2, MidpointRounding.AwayFromZero);
                                                            thisSalePrice = Math.Round(thisSalePrice - thisDiscountAmount, 2, MidpointRounding.AwayFromZero);
                                                        }

                                                        _dsPos.Tables["PosLine"].Rows[rr]["DiscountUsed"] = true;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"] = discountProcent;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountAmount"] = thisDiscountAmount;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemAmount"] = thisSalePrice;
                                                        _dsPos.Tables["PosLine"].Rows[rr]["ItemAmountVal"] = thisSalePrice;
                                                        update = true;
                                                    }
                                                } catch {
                                                    update = false;
                                                }
                                                if (update) {
                                                    _bsPosLines.EndEdit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rr, 0, false, "Id|LineNumber|Company");
                                                }
                                            }
                                        }
                                    }
                                } else {
                                    // A negative quantity, treated by the code as a returned item,
                                    // follows the same logic as above with the sign flipped. The
                                    // lookup always receives a positive quantity, and the lines
                                    // keep negative quantities.
                                    if (saleQty < 0.00M) {
                                        prevSaleQty = saleQty;
                                        discountGroupId = 0;
                                        int.TryParse(_dsPos.Tables["PosLine"].Rows[row]["DiscountGroupId"].ToString(), out discountGroupId);
                                        prevDiscountUsed = false;
                                        bool.TryParse(_dsPos.Tables["PosLine"].Rows[row]["DiscountUsed"].ToString(), out prevDiscountUsed);

                                        if (discountGroupId > 0 & saleQty < 0.00M & prevDiscountUsed == false) {
                                            discountPrice = 0.00M;
                                            discountGroupProcent = 0.00M;
                                            discountProcent = 0.00M;
                                            discountQuantityToRest = 0.00M;
                                            // prevSaleQty holds the line's quantity and is made
                                            // positive here. Example: -5 becomes 5 for the lookup.
                                            prevSaleQty *= -1;
                                            Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, prevSaleQty, GlobalVar.ActiveStdValuta, discountGroupId, ref discountPrice, ref discountGroupProcent, ref discountProcent, ref discountQuantityToRest);

                                            if (discountPrice > 0.00M) {
                                                if (discountQuantityToRest > 0.00M) {
                                                    int LineNumber = 0, newLineNumber = 0, newLineRow = 0;
                                                    int.TryParse(_dsPos.Tables["PosLine"].Rows[row]["LineNumber"].ToString(), out LineNumber);
                                                    newLineNumber = LineNumber;
                                                    newLineRow = row;
                                                    // Example: quantity -5 with a rest of 2 gives
                                                    // thisSaleQty 3. The original line becomes -3, and
                                                    // one remainder line of -2 is appended below.
                                                    decimal thisSaleQty = prevSaleQty - discountQuantityToRest;

                                                    //Modify current line
                                                    _dsPos.Tables["PosLine"].Rows[row]["ItemQuantity"] = thisSaleQty * -1;
                                                    decimal curSalePrice = 0.00M;
                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[row]["ItemPrice"].ToString(), out curSalePrice);
                                                    // The amount uses the negated quantity, so the
                                                    // original line keeps a negative total. Example: -3
                                                    // × 20.00 = -60.00.
                                                    decimal curAmount = Math.Round((thisSaleQty * -1) * curSalePrice, 2, MidpointRounding.AwayFromZero);
                                                    _dsPos.Tables["PosLine"].Rows[row]["ItemAmount"] = curAmount;
                                                    _dsPos.Tables["PosLine"].Rows[row]["ItemAmountVal"] = curAmount;
                                                    _dsPos.Tables["PosLine"].EndInit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();

                                                    DataRow lc = lineCounter.NewRow();
                                                    lc["IndexNo"] = row;
                                                    lineCounter.Rows.Add(lc);
                                                    lineCounter.AcceptChanges();

                                                    // This splitting loop mirrors the positive case.
                                                    // Chunk sizes and the rest are counted as positive
                                                    // values, and each copy is written with its quantity
                                                    // negated.
                                                    while (discountQuantityToRest > 0.00M) {
                                                        //NewLineNumber & Row
                                                        newLineNumber++;
                                                        if (discountQuantityToRest >= thisSaleQty) {
                                                            discountQuantityToRest -= thisSaleQty;
                                                            DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                                                            dr.ItemArray = _dsPos.Tables["PosLine"].Rows[row].ItemArray;
                                                            dr["LineNumber"] = newLineNumber;
                                                            // Each full-chunk copy gets a negative quantity and
                                                            // a negative amount, and it is queued for repricing
                                                            // at its appended index.
                                                            dr["ItemQuantity"] = thisSaleQty * -1;
                                                            dr["DiscountUsed"] = false;
                                                            curSalePrice = 0.00M;
                                                            decimal.TryParse(dr["ItemPrice"].ToString(), out curSalePrice);
                                                            curAmount = Math.Round((thisSaleQty * -1) * curSalePrice, 2, MidpointRounding.AwayFromZero);
                                                            dr["ItemAmount"] = curAmount;
                                                            dr["ItemAmountVal"] = curAmount;
                                                            _dsPos.Tables["PosLine"].Rows.Add(dr);

                                                            uGridItems.Rows[uGridItems.Rows.Count - 1].Activate();
                                                            uGridItems.Rows[uGridItems.Rows.Count - 1].Selected = true;
                                                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                                                            newLineRow++;

                                                            lc = lineCounter.NewRow();
                                                            lc["IndexNo"] = newLineRow;
                                                            lineCounter.Rows.Add(lc);
                                                            lineCounter.AcceptChanges();
                                                        } else {
                                                            if (discountQuantityToRest > 0.00M) {
                                                                DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                                                                dr.ItemArray = _dsPos.Tables["PosLine"].Rows[row].ItemArray;
                                                                dr["LineNumber"] = newLineNumber;
                                                                // The remainder copy is negative and is not queued,
                                                                // so it keeps the plain item price. As in the
                                                                // positive case, only this branch sets
                                                                // newItemInserted.
                                                                dr["ItemQuantity"] = discountQuantityToRest * -1;
                                                                dr["DiscountUsed"] = false;
                                                                curSalePrice = 0.00M;
                                                                decimal.TryParse(dr["ItemPrice"].ToString(), out curSalePrice);
                                                                curAmount = Math.Round((discountQuantityToRest * -1) * curSalePrice, 2, MidpointRounding.AwayFromZero);
                                                                dr["ItemAmount"] = curAmount;
                                                                dr["ItemAmountVal"] = curAmount;
                                                                _dsPos.Tables["PosLine"].Rows.Add(dr);

                                                                uGridItems.Rows[uGridItems.Rows.Count - 1].Activate();
                                                                uGridItems.Rows[uGridItems.Rows.Count - 1].Selected = true;
                                                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                                                                newItemInserted = true;
                                                                discountQuantityToRest = 0.00M;
                                                            }
                                                        }
                                                    }
                                                } else {
                                                    //Add to updateCheck
                                                    DataRow dr = lineCounter.NewRow();
                                                    // The whole returned quantity qualifies, so only the
                                                    // original line is queued.
                                                    dr["IndexNo"] = row;
                                                    lineCounter.Rows.Add(dr);
                                                    lineCounter.AcceptChanges();
                                                }
                                            } else {
                                                newItemInserted = true;
                                            }
                                        }

                                        // Repricing uses the same formulas on negative quantities,
                                        // so every amount comes out negative. Example: quantity
                                        // -3, price 50, group price 40 gives a gross of -150.00, a
                                        // discount amount of -30.00 and a line total of -120.00.
                                        if (lineCounter.Rows.Count > 0 && discountPrice != 0.00M) {
                                            foreach (DataRow r in lineCounter.Rows) {
                                                int rr = -1;
                                                int.TryParse(r["IndexNo"].ToString(), out rr);
                                                if (rr >= 0) {
                                                    decimal LineSalePrice = 0.00M;
                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemPrice"].ToString(), out LineSalePrice);
                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"].ToString(), out discountProcent);
                                                    decimal LineSaleQty = 0.00M;
                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemQuantity"].ToString(), out LineSaleQty);

                                                    bool update = false;
                                                    try {
                                                        if (LineSalePrice > discountPrice) {
                                                            decimal procent = discountPrice / LineSalePrice;
                                                            discountProcent = 100.00M - (procent * 100.00M);
                                                            decimal thisSalePrice = 0.00M;
                                                            decimal thisDiscountAmount = 0.00M;
                                                            thisSalePrice = Math.Round(LineSaleQty * LineSalePrice, 2, MidpointRounding.AwayFromZero);

                                                            if (discountProcent > 0.00M) {
                                                                thisDiscountAmount = Math.Round((thisSalePrice / 100.00M) * discountProcent, 2, MidpointRounding.AwayFromZero);
                                                                thisSalePrice = Math.Round(thisSalePrice - thisDiscountAmount, 2, MidpointRounding.AwayFromZero);
                                                            }

                                                            _dsPos.Tables["PosLine"].Rows[rr]["DiscountUsed"] = true;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"] = discountProcent;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountAmount"] = thisDiscountAmount;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemAmount"] = thisSalePrice;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemAmountVal"] = thisSalePrice;
                                                            update = true;
                                                        }
                                                    } catch {
                                                        update = false;
                                                    }
                                                    if (update) {
                                                        _bsPosLines.EndEdit();
                                                        _dsPos.Tables["PosLine"].AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rr, 0, false, "Id|LineNumber|Company");
                                                    }
                                                }
                                            }
                                        }


                                        // The helper table and lookup outputs are reset before the
                                        // negative group pass, just as in the positive case.
                                        lineCounter.Clear();

                                        /* DISCOUNT FOR GROUP */
                                        prevSaleQty = -1.00M;
                                        discountPrice = 0.00M;
                                        discountGroupProcent = 0.00M;
                                        discountProcent = 0.00M;
                                        discountQuantityToRest = 0.00M;

                                        // This group pass for returned lines runs once with the
                                        // last row as the starting line, because of the break at
                                        // the end of the loop body.
                                        if (discountGroupId > 0 & newItemInserted) {
                                            int nrow = _dsPos.Tables["PosLine"].Rows.Count - 1;
                                            while (nrow >= 0) {
                                                saleQty = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[nrow]["ItemQuantity"].ToString(), out saleQty);

                                                if (prevSaleQty <= -1.00M) {
                                                    // The starting line's quantity is negated into a
                                                    // positive running total. Example: a line of -2
                                                    // starts the total at 2.
                                                    prevSaleQty = saleQty * -1;
                                                }

                                                prevDiscountUsed = false;
                                                bool.TryParse(_dsPos.Tables["PosLine"].Rows[nrow]["DiscountUsed"].ToString(), out prevDiscountUsed);

                                                // A starting line that is already discounted, or a
                                                // running total of zero, skips the search.
                                                if (prevSaleQty > 0.00M & prevDiscountUsed == false) {
                                                    Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, prevSaleQty, GlobalVar.ActiveStdValuta, discountGroupId, ref discountPrice, ref discountGroupProcent, ref discountProcent, ref discountQuantityToRest);
                                                    if (discountPrice > 0.00M) {
                                                        if (discountQuantityToRest == 0.00M) {
                                                            prevSaleQty = 0.00M;
                                                            DataRow dr = lineCounter.NewRow();
                                                            dr["IndexNo"] = nrow;
                                                            lineCounter.Rows.Add(dr);
                                                            lineCounter.AcceptChanges();
                                                            break;
                                                        } else {
                                                            prevSaleQty = discountQuantityToRest;
                                                        }
                                                    }

                                                    if (prevSaleQty > 0.00M) {
                                                        // The scan of other rows uses the same ordering and
                                                        // the same stop-at-zero rule as the positive pass.
                                                        for (int group = _dsPos.Tables["PosLine"].Rows.Count - 1; group >= 0; group--) {
                                                            if (group != nrow) {
                                                                if (prevSaleQty > 0.00M) {

                                                                    decimal grSaleQty = 0.00M;
                                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[group]["ItemQuantity"].ToString(), out grSaleQty);

                                                                    int nGrDiscountGroupId = 0;
                                                                    int.TryParse(_dsPos.Tables["PosLine"].Rows[group]["DiscountGroupId"].ToString(), out nGrDiscountGroupId);
                                                                    bool nGrDiscountUsed = false;
                                                                    bool.TryParse(_dsPos.Tables["PosLine"].Rows[group]["DiscountUsed"].ToString(), out nGrDiscountUsed);

                                                                    // Only returned rows match here, meaning rows with a
                                                                    // negative quantity, the same group and no discount
                                                                    // yet. Their absolute quantity is added, so -1 and
                                                                    // -2 combine to a lookup of 3.
                                                                    if (discountGroupId == nGrDiscountGroupId & grSaleQty < 0.00M & nGrDiscountUsed == false) {
                                                                        prevSaleQty += grSaleQty * -1;

                                                                        Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, prevSaleQty, GlobalVar.ActiveStdValuta, discountGroupId, ref discountPrice, ref discountGroupProcent, ref discountProcent, ref discountQuantityToRest);
                                                                        if (discountPrice > 0.00M) {
                                                                            //Updare that lines
                                                                            bool nPrevDiscountUsed = false;
                                                                            bool.TryParse(_dsPos.Tables["PosLine"].Rows[nrow]["DiscountUsed"].ToString(), out nPrevDiscountUsed);

                                                                            // When a price is found and the starting line is not
                                                                            // yet discounted, both rows are queued and the
                                                                            // running total becomes the rest, or 0. When the
                                                                            // starting line is already discounted, only the
                                                                            // matched row is queued. A combined total with no
                                                                            // price queues nothing.
                                                                            if (nPrevDiscountUsed == false) {
                                                                                DataRow dr = lineCounter.NewRow();
                                                                                dr["IndexNo"] = nrow;
                                                                                lineCounter.Rows.Add(dr);
                                                                                lineCounter.AcceptChanges();

                                                                                DataRow ndr = lineCounter.NewRow();
                                                                                ndr["IndexNo"] = group;
                                                                                lineCounter.Rows.Add(ndr);
                                                                                lineCounter.AcceptChanges();

                                                                                if (discountQuantityToRest > 0.00M) {
                                                                                    prevSaleQty = discountQuantityToRest;
                                                                                } else {
                                                                                    prevSaleQty = 0.00M;
                                                                                }
                                                                            } else {
                                                                                DataRow ndr = lineCounter.NewRow();
                                                                                ndr["IndexNo"] = group;
                                                                                lineCounter.Rows.Add(ndr);
                                                                                lineCounter.AcceptChanges();
                                                                            }
                                                                        }

                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }

                                        // The final repricing pass for returned lines applies the
                                        // last lookup's discountPrice to every queued index and
                                        // saves each changed row.
                                        if (lineCounter.Rows.Count > 0 && discountPrice != 0.00M) {
                                            foreach (DataRow r in lineCounter.Rows) {
                                                int rr = -1;
                                                int.TryParse(r["IndexNo"].ToString(), out rr);
                                                if (rr >= 0) {
                                                    decimal LineSalePrice = 0.00M;
                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemPrice"].ToString(), out LineSalePrice);
                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"].ToString(), out discountProcent);
                                                    decimal LineSaleQty = 0.00M;
                                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rr]["ItemQuantity"].ToString(), out LineSaleQty);

                                                    bool update = false;
                                                    try {
                                                        if (LineSalePrice > discountPrice) {
                                                            decimal procent = discountPrice / LineSalePrice;
                                                            discountProcent = 100.00M - (procent * 100.00M);
                                                            decimal thisSalePrice = 0.00M;
                                                            decimal thisDiscountAmount = 0.00M;
                                                            thisSalePrice = Math.Round(LineSaleQty * LineSalePrice, 2, MidpointRounding.AwayFromZero);

                                                            if (discountProcent > 0.00M) {
                                                                thisDiscountAmount = Math.Round((thisSalePrice / 100.00M) * discountProcent, 2, MidpointRounding.AwayFromZero);
                                                                thisSalePrice = Math.Round(thisSalePrice - thisDiscountAmount, 2, MidpointRounding.AwayFromZero);
                                                            }

                                                            _dsPos.Tables["PosLine"].Rows[rr]["DiscountUsed"] = true;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountProcent"] = discountProcent;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemDicountAmount"] = thisDiscountAmount;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemAmount"] = thisSalePrice;
                                                            _dsPos.Tables["PosLine"].Rows[rr]["ItemAmountVal"] = thisSalePrice;
                                                            update = true;
                                                        }
                                                    } catch {
                                                        update = false;
                                                    }
                                                    if (update) {
                                                        _bsPosLines.EndEdit();
                                                        _dsPos.Tables["PosLine"].AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rr, 0, false, "Id|LineNumber|Company");
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // These three calls run after any successful insert, whether or not
                    // discounting ran, so totals and the pay cart reflect the rows as they are
                    // after repricing.
                    UpdateFormTotal();
                    UpdatePayKart(0);
                    ClearItem();
                }
            }
        }
    }
}
