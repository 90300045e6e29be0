/*
 * Reacts to edits, selection changes, focus changes and mouse actions on the purchase order line
 * grid, unless the order is an archive. A cell edit is dispatched on its column key. Choosing a
 * product number loads that product and copies the fields enabled in the creditor settings into
 * the bound line item (bsLineItem). Edits to quantity, price, discount, list price or unit trigger
 * a line recalculation. Selecting a row shows that line's discount amount and its total including
 * VAT in text boxes and sets whether quantity can be edited. Mouse handlers pick the context menu
 * items for the row under the pointer and add new lines on an empty grid or on a repeated
 * double-click.
 */
namespace Landaro.Shared_forms
{
    using Landaro.BusinessLogic;
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.GlobalForm;
    using Landaro.Parameters;
    using Landaro.Reports;
    using Landaro.Utilities;
    using Landaro.Utilities.EF;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinScrollBar;
    using Shared_forms;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class PurchaseOrder : Form
    {
        #region Private Methods
        #region GridLines
        /// <summary>
        /// Runs only when the order is not an archive and the grid has an active cell; every change
        /// is made on bsLineItem, the active line.
        /// </summary>
        private void AfterCellUpdate(UltraGridCell cell)
        {
            if (!IsArchive)
                if (this.GridLines.ActiveCell != null)
                {
                    decimal rabatAmount = 0.00M;
                    // The column key is lower-cased, so matching ignores case; keys not listed,
                    // and listed keys with an empty case, change nothing.
                    switch (cell.Column.Key.ToLower())
                    {
                        case "leveringsdato":
                            break;
                        case "linietype":
                            this.SetLineFromLineType();
                            break;
                        case "varenr":
                            // A text line has no product, so a product number entered on it clears
                            // the description instead of loading anything.
                            if (bsLineItem.LinieType == (int)UltraWinParameter.LinieType.Tekst)
                                bsLineItem.Betegnelse = "";
                            else if (bsLineItem.LinieType == (int)UltraWinParameter.LinieType.Vare)
                            {
                                // The connection is disposed when the lookup block ends, whether
                                // or not a product row was found.
                                using (db_conn cc = new db_conn((Name)))
                                {
                                    string ProdNo_ = bsLineItem.VareNr;
                                    DataTable dtProduct = new DataTable();
                                    // Only the first returned row is used; when nothing is
                                    // returned no field changes, but the line is still
                                    // recalculated after the block.
                                    dtProduct = db_products_func.get_product_by_product_no(ProdNo_, true, cc.da);
                                    if (dtProduct.Rows.Count > 0)
                                    {
                                        // When the matched product number differs from the typed
                                        // one, only the local copy passed to the remark popup
                                        // takes the matched value; bsLineItem.VareNr is not
                                        // changed here.
                                        if (ProdNo_ != dtProduct.Rows[0]["VareNr"].ToString())
                                            ProdNo_ = dtProduct.Rows[0]["VareNr"].ToString();
                                        string descr = dtProduct.Rows[0]["Navn"].ToString();
                                        bool bShowPopupRemark = false;
                                        // A null or non-boolean flag becomes an empty or
                                        // unparsable string, so the popup flag stays false.
                                        bool.TryParse(Convert.ToString(dtProduct.Rows[0]["ShowPopupRemarkPurch"]), out bShowPopupRemark);
                                        string remarkPurch = Convert.ToString(dtProduct.Rows[0]["RemarkPurch"]);
                                        this.ShowLineRemarkPopup(ProdNo_, descr, remarkPurch, bShowPopupRemark);
                                        short VareType = -1;
                                        short.TryParse(dtProduct.Rows[0]["VareType"].ToString(), out VareType);
                                        decimal excise_ = 0.00M;
                                        decimal.TryParse(dtProduct.Rows[0]["excise_tax"].ToString(), out excise_);
                                        try
                                        {
                                            int location = -1;
                                            int.TryParse(dtProduct.Rows[0]["Lokation"].ToString(), out location);
                                            // A location that is missing, non-numeric or not
                                            // positive falls back to the default inventory
                                            // location; a failed parse leaves 0, which also takes
                                            // the default.
                                            if (!(location > 0))
                                                location = inventory_settings.default_location;
                                            // A null cost, discounted cost or sales price counts
                                            // as 0.00, so the line gets a zero amount rather than
                                            // an exception.
                                            decimal price = dtProduct.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)dtProduct.Rows[0]["StdKost"] : 0.00M;
                                            decimal list_price = dtProduct.Rows[0]["StdKostDiscount"] != System.DBNull.Value ? (decimal)dtProduct.Rows[0]["StdKostDiscount"] : 0.00M;
                                            decimal sales_price = dtProduct.Rows[0]["StdSalg"] != System.DBNull.Value ? (decimal)dtProduct.Rows[0]["StdSalg"] : 0.00M;

                                            // Each creditor setting decides whether its field is
                                            // overwritten from the product; a field whose setting
                                            // is off keeps what the user had on the line, and
                                            // quantity is reset to 1 and the discount to 0 only
                                            // when their settings are on.
                                            if (creditor_settings.description_field_upd)
                                                bsLineItem.Betegnelse = dtProduct.Rows[0]["Navn"].ToString();
                                            if (creditor_settings.quantity_field_upd)
                                                bsLineItem.Antal = 1.00M;
                                            if (creditor_settings.location_field_upd)
                                                bsLineItem.Lokation = location.ToString();
                                            if (creditor_settings.price_field_upd)
                                                bsLineItem.Pris = price;
                                            if (creditor_settings.discount_field_upd)
                                                bsLineItem.RabatPct = 0.00M;
                                            if (creditor_settings.sales_price_field_upd)
                                                bsLineItem.sales_price = sales_price;
                                            if (creditor_settings.list_price_upd)
                                                bsLineItem.list_price = list_price;
                                            if (creditor_settings.line_column_unit_upd)
                                                bsLineItem.Enhed = dtProduct.Rows[0]["Enhedkøb"].ToString();
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        // VAT is set on the line from the order before the line is
                                        // recalculated, so the calculation sees the product's VAT.
                                        PurchaseFunctions.SetLineVAT(OrderDetail, bsLineItem);

                                        decimal invDiscPct = 0.00M;
                                        if (LicenseUtils.ModAvance && invDiscPct != 0.00M)
                                            this.CalculateLine(cal_line_approach.avance);
                                        else
                                            this.CalculateLine(cal_line_approach.subtotal);
                                        // With the batch/serial module licensed, the line's batch
                                        // and serial number codes come from the product, and a
                                        // missing or non-numeric code becomes 0; without it, both
                                        // codes are forced to 0.
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            _item_batch_no_code = 0;
                                            _item_batch_no_code = new LagerBatch_SerieNrkoder();
                                            short stdBatchKode = 0;
                                            short.TryParse(dtProduct.Rows[0]["BatchKode"].ToString(), out stdBatchKode);
                                            bsLineItem.BatchNr = stdBatchKode.ToString();
                                            _item_batch_no_code = (LagerBatch_SerieNrkoder)stdBatchKode;
                                            _item_serie_no_code = 0;
                                            _item_serie_no_code = new LagerBatch_SerieNrkoder();
                                            short stdSerieNrKode = 0;
                                            short.TryParse(dtProduct.Rows[0]["SerieNrKode"].ToString(), out stdSerieNrKode);
                                            bsLineItem.SnBnKode = stdSerieNrKode;
                                            _item_serie_no_code = (LagerBatch_SerieNrkoder)stdSerieNrKode;
                                        }
                                        else
                                        {
                                            _item_batch_no_code = 0;
                                            _item_batch_no_code = new LagerBatch_SerieNrkoder();
                                            short stdBatchKode = 0;
                                            bsLineItem.BatchNr = stdBatchKode.ToString();
                                            _item_serie_no_code = 0;
                                            _item_serie_no_code = new LagerBatch_SerieNrkoder();
                                            short stdSerieNrKode = 0;
                                            bsLineItem.SnBnKode = stdSerieNrKode;
                                        }
                                    }
                                }
                            }
                            // Runs for every product number edit on any line type, including text
                            // lines and products that were not found.
                            this.CalculateLine(cal_line_approach.subtotal);
                            break;
                        case "betegnelse":
                            break;
                        case "antal":
                            // A quantity change recalculates the line subtotal from the current
                            // price and discount.
                            this.CalculateLine(cal_line_approach.subtotal);
                            break;
                        case "lokation":
                            break;
                        case "dim":
                            break;
                        case "pris":
                            // A negative price, avance or discount percentage is kept in the cell
                            // but does not trigger a recalculation.
                            if (bsLineItem.Pris >= 0)
                                this.CalculateLine(cal_line_approach.subtotal);
                            break;
                        case "avance":
                            if (bsLineItem.Avance >= 0)
                                this.CalculateLine(cal_line_approach.avance);
                            break;
                        case "rabatpct":
                            if (bsLineItem.RabatPct >= 0)
                                this.CalculateLine(cal_line_approach.subtotal);
                            break;
                        case "ialt":
                            break;
                        case "proj_hvd_id":
                            try
                            {
                                // The hidden project type cell becomes 1 when the line has a
                                // project id and 0 when it has none.
                                if (bsLineItem.Proj_hvd_id != null)
                                    GridLines.ActiveRow.Cells["arbj_proj_type"].Value = 1;
                                else
                                    GridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                            }
                            catch
                            {
                                // If setting the flag throws, it is reset to 0, but only when
                                // there is an active row to write to.
                                if (GridLines.ActiveRow != null)
                                    GridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                            }
                            break;
                        case "art_id":
                            break;
                        case "sales_price":
                            break;
                        case "list_price":
                            this.CalculateLine(cal_line_approach.subtotal);
                            break;
                        case "tax_code":
                            // A changed tax code re-derives the line VAT from the order without
                            // recalculating the line amounts.
                            PurchaseFunctions.SetLineVAT(OrderDetail, bsLineItem);
                            break;
                        case "enhed":
                            this.CalculateLine(cal_line_approach.subtotal);
                            break;
                    }
                }
        }
        /// <summary>
        /// Fills the discount amount and total-including-VAT boxes for the newly selected row and
        /// sets whether its quantity cell can be edited and tabbed to; archived orders are skipped.
        /// </summary>
        private void GridLines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (!IsArchive)
            {
                decimal rabatPct;
                rabatPct = 0.00M;
                decimal rabatAmount;
                rabatAmount = 0.00M;
                decimal quantity;
                quantity = 0.00M;
                decimal unitPrice;
                unitPrice = 0.00M;
                decimal rabatBelob = 0.00M;
                if (GridLines.ActiveRow != null)
                {
                    try
                    {
                        // Values pass through strings, so a null property becomes an empty string
                        // and parses as 0.
                        decimal.TryParse(Convert.ToString(bsLineItem.RabatPct), out rabatPct);
                        decimal.TryParse(Convert.ToString(bsLineItem.Antal), out quantity);
                        decimal.TryParse(Convert.ToString(bsLineItem.Pris), out unitPrice);
                        // The discount amount is quantity times price divided by 100 times the
                        // percentage; for example 4 × 25.00 / 100 × 10 gives 10.00, and a zero
                        // percentage or price leaves 0.00.
                        if (rabatPct > (decimal)0.00M && unitPrice != 0.00M)
                        {
                            rabatAmount = ((quantity * unitPrice) / (decimal)100.00M) * rabatPct;
                        }
                    }                    
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs this.GridLines_AfterSelectChange (#_rabatBelob)", ex, "");
                    }
                    // The amount is first formatted with thousands grouping and two decimals; the
                    // outer format then gets that string, which it passes through unchanged.
                    this.tbLinjeRabatBelob.Text = string.Format("{0:F2}", rabatAmount.ToString("#,##0.00"));
                    // The comparison is on the cell's displayed text, not its numeric value; a
                    // text line loses quantity editing and tab stop, and rows of any other type
                    // keep their current settings.
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                        GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                    }
                    else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        GridLines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                        // On product and finance lines the quantity is always editable, but it is
                        // a tab stop only when the creditor setting allows it.
                        if (creditor_settings.quantity_field_tab)
                            GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                        else
                            GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                    }

                    try
                    {
                        decimal stdIalt = 0;
                        decimal stdIaltNotDicounted = 0;
                        decimal stdAfgiftPrEnhed = 0;
                        decimal afgiftPrEnhed = 0;
                        int momsKode = -1;
                        decimal momsPct = 0;
                        decimal faktureretTotal = 0;
                        decimal modtagetTotal = 0;
                        decimal RabatValue = 0.00M;

                        decimal.TryParse(Convert.ToString(bsLineItem.Ialt), out stdIalt);
                        stdIaltNotDicounted = stdIalt;
                        decimal.TryParse(Convert.ToString(bsLineItem.AfgiftPrEnhed), out stdAfgiftPrEnhed);
                        afgiftPrEnhed = stdAfgiftPrEnhed;
                        decimal.TryParse(Convert.ToString(bsLineItem.MomsPct), out momsPct);
                        int.TryParse((Convert.ToString(bsLineItem.VareMomsKode)), out momsKode);
                        // The line is recalculated before the VAT and VAT-liable amounts are read
                        // back from their text boxes; of the values read above, only this call and
                        // the text boxes feed the total.
                        this.CalculateLine(cal_line_approach.subtotal);
                        decimal MomsBelob = 0.00M;
                        if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text))
                            decimal.TryParse(tbLinjeMomsBelob.Text, out MomsBelob);
                        decimal MomsPligtigBelob = 0.00M;
                        if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text))
                            decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out MomsPligtigBelob);
                        // The total including VAT is the sum of the two boxes, for example 25.00
                        // VAT plus 100.00 liable gives 125.00; an empty or unparsable box counts
                        // as 0.
                        this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (MomsBelob + MomsPligtigBelob).ToString("#,##0.00"));
                    }
                    catch (Exception)
                    {
                        // Any exception while calculating shows a fixed zero total instead.
                        this.tbLinjeTotalBelobInklMoms.Text = "0,00";
                    }
                }
            }
        }
        /// <summary>
        /// Leaving the grid discards any temporary line, closes the product remark popup and closes
        /// all desktop alerts.
        /// </summary>
        private void GridLines_Leave(object sender, EventArgs e)
        {
            this.RemoveTmpLine(false);
            this.RemoveLineRemarkPopup();
            DesktopAlert_header.CloseAll();
        }
        private void GridLines_Enter(object sender, EventArgs e)
        {
            // Entering the grid also discards a temporary line, so one left over from earlier
            // editing is not kept.
            this.RemoveTmpLine(false);
        }
        private void GridLines_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsArchive)
            {
                UltraGridRow grdRow;
                UltraGridColumn grdCol;
                // Hit-tests the pointer position to find the column and row under it, which may
                // differ from the active ones; both are null when the click is outside any row or
                // column.
                UIElement uiElement = this.GridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                grdCol = uiElement.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
                grdRow = uiElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (e.Button == MouseButtons.Left)
                {
                    if (grdRow != null && grdRow.IsDataRow)
                    {
                        // A left click on the drag button column selects and activates that row,
                        // so it can be dragged without first clicking a data cell.
                        if ((grdCol != null && grdCol.Key == "DragButton"))
                        {
                            grdRow.Selected = true;
                            grdRow.Activated = true;
                        }
                    }
                }
                if (e.Button == MouseButtons.Right)
                {
                    if (grdRow != null && grdRow.IsDataRow)
                    {
                        // A right click on a data row shows the row menu items; batch/serial is
                        // offered only when the row allows editing.
                        context_menu_lines.Items["change_location"].Visible = true;
                        context_menu_lines.Items["Separator1"].Visible = true;
                        if (grdRow.Activation == Activation.AllowEdit)
                            context_menu_lines.Items["show_batch_serie"].Visible = true;
                        else
                            context_menu_lines.Items["show_batch_serie"].Visible = false;
                        context_menu_lines.Items["Separator2"].Visible = true;
                        context_menu_lines.Items["Print_item_label"].Visible = true;
                        grdRow.Selected = true;
                        // A row with no editing allowed is selected but not activated, so the
                        // active line stays where it was.
                        if (grdRow.Activation != Activation.NoEdit)
                            grdRow.Activated = true;
                        // Uses the line type of grdRow, the row under the pointer, which may not
                        // have been activated.
                        int rowLineType = -1;
                        // A cell value that fails to parse becomes 0, not -1, because TryParse
                        // overwrites the variable.
                        int.TryParse(Convert.ToString(grdRow.Cells["LinieType"].Value), out rowLineType);
                        // A product line offers the jump to the product, a finance line the jump
                        // to the account, and any other type hides both along with their
                        // separator.
                        if (rowLineType == (int)UltraWinParameter.LinieType.Vare)
                        {
                            this.context_menu_lines.Items["Separator3"].Visible = true;
                            this.context_menu_lines.Items["JumpToProduct"].Visible = true;
                            this.context_menu_lines.Items["JumpToAccount"].Visible = false;
                        }
                        else if (rowLineType == (int)UltraWinParameter.LinieType.Finans)
                        {
                            this.context_menu_lines.Items["Separator3"].Visible = true;
                            this.context_menu_lines.Items["JumpToProduct"].Visible = false;
                            this.context_menu_lines.Items["JumpToAccount"].Visible = true;
                        }
                        else
                        {
                            this.context_menu_lines.Items["Separator3"].Visible = false;
                            this.context_menu_lines.Items["JumpToProduct"].Visible = false;
                            this.context_menu_lines.Items["JumpToAccount"].Visible = false;
                        }
                    }
                    else
                    {
                        // A right click outside a data row hides every line menu item listed here.
                        context_menu_lines.Items["change_location"].Visible = false;
                        context_menu_lines.Items["Separator1"].Visible = false;
                        context_menu_lines.Items["show_batch_serie"].Visible = false;
                        context_menu_lines.Items["Separator2"].Visible = false;
                        context_menu_lines.Items["Print_item_label"].Visible = false;
                        this.context_menu_lines.Items["Separator3"].Visible = false;
                        this.context_menu_lines.Items["JumpToProduct"].Visible = false;
                        this.context_menu_lines.Items["JumpToAccount"].Visible = false;
                    }
                }
            }
        }        
        private void GridLines_MouseClick(object sender, MouseEventArgs e)
        {
            if (!IsArchive)
            {
                if (this.GridLines.ActiveCell != null)
                {
                    // The label shows the key of the active column, or is cleared when no cell is
                    // active.
                    lKeyPressed.Text = this.GridLines.ActiveCell.Column.Key;
                }
                else
                {
                    lKeyPressed.Text = "";
                }

                // Clicking an empty grid adds the first line; an exception from the insert is
                // discarded and leaves the grid empty.
                if (this.GridLines.Rows.Count == 0)
                {
                    try
                    {
                        this.InsertNewLine();
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void GridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!IsArchive)
            {
                UltraGrid grid = sender as UltraGrid;
                UIElement mainElement = grid?.DisplayLayout.UIElement;
                UIElement elementClicked = mainElement?.ElementFromPoint(e.Location);

                // A double-click on any part of a scrollbar resets the flag, so scrolling never
                // counts toward adding a line.
                if (elementClicked.GetType().Equals(typeof(ScrollArrowUIElement)) ||
                     elementClicked.GetType().Equals(typeof(ScrollTrackSubAreaUIElement)) ||
                     elementClicked.GetType().Equals(typeof(ScrollThumbUIElement)) ||
                     elementClicked.GetType().Equals(typeof(GridScrollbarIntersectionUIElement)))
                {
                    this.below_lines_clicked = false;
                }
                else
                {
                    // A line is added only on a second qualifying double-click: the first one sets
                    // the flag, the next one discards any temporary line and inserts a new one,
                    // and the flag stays set, so later double-clicks keep adding lines until a
                    // scrollbar double-click clears it.
                    if (below_lines_clicked)
                    {
                        this.RemoveTmpLine(false);
                        this.InsertNewLine();
                    }
                    this.below_lines_clicked = true;
                }
            }
        }
        #endregion
        #endregion
    }
}
