/*
 * Handles the events of the GridLines work order line grid: row and cell activation, selection,
 * clicks, the right-click menu, double-click line insertion and drag-and-drop reordering.
 * Activating a row loads its OPGLIN_TMP record from WorkOrdersContext into CurrentWo_TmpLine, and
 * the click, menu and popup handlers later read that record. The LineCellClicked flag carries a
 * click over to AfterRowActivate, and below_lines_clicked is shared across the double-click
 * handlers. Line changes are written back through SaveWorkOrderContext, and caught exceptions go
 * to Log_files.Error_log_email with a timestamp key and a handler tag.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions.Search;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using System.Data.SqlClient;
using System.Windows.Forms.VisualStyles;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        private void GridLines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            // Stays -1 when no row is active; select_row_from_index then receives -1.
            int active_row = -1;

            // Saves before leaving edit mode, so the context is written as it stood when the edit
            // was cancelled.
            SaveWorkOrderContext();

            GridLines.PerformAction(UltraGridAction.ExitEditMode);

            // Keeps at least one line in the grid, so the user always has a row to type into after
            // cancelling.
            if (GridLines.Rows.Count == 0)
            { 
                InsertNewLine();
            }

            if (GridLines.ActiveRow != null)
            {
                active_row = GridLines.ActiveRow.Index;
            }

            // Clears activation and selection before reselecting by index, so the row is activated
            // again and its row-activation handling runs once more.
            GridLines.ActiveRow = null;

            GridLines.Selected.Rows.Clear();

            try
            {
                GridFunction.select_row_from_index(GridLines, active_row);
            }
            catch(Exception ex)
            {
                // The timestamp has its slashes and spaces turned into underscores and its colons
                // removed, so it can be used as a log key.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.GridLines_AfterCellCancelUpdate (#ActivateRow)", ex);
            }
        }

        private void GridLines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // All values start at 0; TryParse also sets a value to 0 when its cell text can't be
            // parsed, so a bad cell adds nothing.
            decimal RabatPct = 0, IaltRV = 0, antal = 0, PrisRV = 0, kostpris = 0, VarePrisListe = 0;

            if (GridLines.ActiveRow != null)
            {
                try
                {
                    Decimal.TryParse(GridLines.ActiveRow.Cells["RabatPct"].Text, out RabatPct);
                    Decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Text, out antal);
                    Decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Text, out PrisRV);
                    Decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Text, out kostpris);
                    Decimal.TryParse(GridLines.ActiveRow.Cells["list_price"].Text, out VarePrisListe);

                    // Computes the discount amount only for a positive RabatPct and a non-zero
                    // PrisRV; otherwise the box shows 0.00.
                    if (RabatPct > 0 && PrisRV != 0)
                    {
                        // Evaluated left to right, for example antal 3, PrisRV 200, RabatPct 10
                        // gives 3*200 = 600, then /100 = 6, then *10 = 60.
                        IaltRV = (antal * PrisRV / 100 * RabatPct);
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs this.GridLines_AfterSelectChange (#_rabatBelob)", ex);
                }

                // The shown text comes from the #,##0.00 pattern: digit groups and two decimals,
                // with the current culture's separators.
                tbLinjeRabatBelob.Text = string.Format("{0:F2}", IaltRV.ToString("#,##0.00"));
                
                tbLinjeKostPris.Text = string.Format("{0:F2}", kostpris.ToString("#,##0.00"));
                
                // Antal can be edited for Vare and Ressource lines only; Tekst and Finans lines
                // lock it and take it out of the tab order. Any other LinieType text leaves the
                // cell's earlier setting unchanged.
                if (GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                }
                else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                }

                // Recalculates the active line with the Overall_from_PrisRV approach after the
                // cells have been read and locked.
                BeregnLinje(cal_line_approach.Overall_from_PrisRV);
            }
        }

        private void GridLines_AfterRowActivate(object sender, EventArgs e)
        {
            // A breadcrumb moved forward at each step; the outer catch passes it to
            // Get_error_detail so the log shows the last step reached.
            string where_are_we = "error_step 1";
            try
            {
                if (GridLines.ActiveRow != null)
                {
                    if (GridLines.ActiveCell != null)
                    {
                        // Stores the active cell in _current_cell for the cell handlers of this
                        // grid.
                        _current_cell = GridLines.ActiveCell;
                    }

                    GridLines.ActiveRow.Selected = true;
                    GridLines.ActiveRow.Activated = true;

                    int id;
                    // An Id that can't be parsed becomes 0, so a new unsaved line skips the
                    // database lookup and the batch/serial reset below.
                    Int32.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Id"].Value), out id);

                    where_are_we = "error_step 2";

                    if (id > 0)
                    {
                        where_are_we = "error_step 2.01";
        // Fetches the first matching OPGLIN_TMP record, or null, and makes it the line the other
        // handlers work on.
        CurrentWo_TmpLine = WorkOrdersContext.OPGLIN_TMP.Where(wo_line => wo_line.Id == id).FirstOrDefault();

                        if (CurrentWo_TmpLine != null)
                        {
                            where_are_we = "error_step 2.02";
                            if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                            {
                                org_wo_line_product = CurrentWo_TmpLine.VareNr;
                            }

                            where_are_we = "error_step 2.03";
                            // Keeps the line's Lokation as the original location; a value that
                            // can't be parsed gives 0, which the next check replaces with the
                            // inventory default location.
                            Int32.TryParse(Convert.ToString(CurrentWo_TmpLine.Lokation),out org_wo_line_location);
                        }

                        where_are_we = "error_step 2.04";
                        if (org_wo_line_location <= 0 )
                        {
                            org_wo_line_location =  inventory_settings.default_location;
                        }

                        where_are_we = "error_step 2.05";

                        if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                        {
                            where_are_we = "error_step 2.1";
                            // LineCellClicked is set by GridLines_ClickCell when a cell of a row
                            // that wasn't active yet was clicked, so the remark popup waits until
                            // the row is active. The flag is reset below so the popup shows once
                            // per click.
                            if (LineCellClicked)
                            {
                                using (db_conn Sqlcon = new db_conn(this.Name))
                                {
                                    // Looks up the product of the line; only the first returned
                                    // row's VisPopupBem decides the popup, and no row or an
                                    // unparseable value means no popup.
                                    DataTable RemarkVareRecords = db_products_func.get_product_by_no(CurrentWo_TmpLine.VareNr, false, Sqlcon.da, Sqlcon.cn);

                                    bool ShowPopUp = false;

                                    if (RemarkVareRecords.Rows.Count > 0)
                                    {
                                        bool.TryParse(Convert.ToString(RemarkVareRecords.Rows[0]["VisPopupBem"]), out ShowPopUp);
                                    }

                                    if (ShowPopUp)
                                    {
                                        ShowLineRemarkPopup(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, CurrentWo_TmpLine.remark);
                                    }
                                }

                                LineCellClicked = false;
                            }

                            where_are_we = "error_step 2.2";
                            // With the batch/serial license, both codes are read from the line:
                            // BatchNr and SnBnKode are parsed as short and cast to
                            // LagerBatch_SerieNrkoder, with a failed parse giving 0. Without the
                            // license both codes are Nej.
                            if (LicenseUtils.BatchSerie)
                            {
                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
                                short _batchNrKoder = 0;

                                short.TryParse(CurrentWo_TmpLine.BatchNr, out _batchNrKoder);
                                _item_batch_no_code = (LagerBatch_SerieNrkoder)_batchNrKoder;

                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
                                short _seriebatchNrKode = 0;
                                short.TryParse(CurrentWo_TmpLine.SnBnKode.ToString(), out _seriebatchNrKode);
                                _item_serie_no_code = (LagerBatch_SerieNrkoder)_seriebatchNrKode;
                            }
                            else
                            {
                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
                                _item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
                                _item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
                            }
                            where_are_we = "error_step 2.3";
                        }
                        else
                        {
                            where_are_we = "error_step 2.4";
                            _item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
                            _item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
                            _item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
                            _item_serie_no_code = LagerBatch_SerieNrkoder.Nej;
                            where_are_we = "error_step 2.5";
                        }
                    }

                    where_are_we = "error_step 3";
                    // Clears the product-change tracking each time a row is activated.
                    _change_vareNr = "";
                    _change_vare = false;

                    tbLinjeVareType.Text = "";

                    // Maps the Varetype cell to the type text: 0 is Vare, 1 is Ydelse, anything
                    // else leaves the box blank.
                    short Varetype = -1;
                    short.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Varetype"].Value), out Varetype);

                    where_are_we = "error_step 4";
                    switch (Varetype)
                    {
                        case -1:
                            tbLinjeVareType.Text = "";
                            break;
                        case 0:
                            tbLinjeVareType.Text = "Vare";
                            break;
                        case 1:
                            tbLinjeVareType.Text = "Ydelse";
                            break;
                        default:
                            tbLinjeVareType.Text = "";
                            break;
                    }

                    where_are_we = "error_step 5";
                    try
                    { 
                        decimal IaltRV = 0.00M;
                        decimal IaltRV_Orig = 0.00M;
                        decimal afgiftPrLine = 0.00M;
                        decimal afgiftPrLine_Orig = 0.00M;
                        int varemomskode = -1;
                        decimal momspct = 0.00M;

                        decimal MomsSatsMomsPligtigBeloeb = 0.00M;
                        decimal MomsSatsIndgaaerMomsgrundlag = 0.00M;
                        decimal MomsSatsUdgaaerMomsgrundlag = 0.00M;
                        decimal MomsSatsMomsBeloeb = 0.00M;

                        where_are_we = "error_step 6";
                        // The current and the original amounts are passed with the same values,
                        // because at activation nothing has changed yet.
                        Decimal.TryParse(GridLines.ActiveRow.Cells["IaltRV"].Text, out IaltRV);
                        IaltRV_Orig = IaltRV;

                        where_are_we = "error_step 7";
                        Decimal.TryParse(GridLines.ActiveRow.Cells["AfgiftPrLine"].Text, out afgiftPrLine);
                        afgiftPrLine_Orig = afgiftPrLine;

                        where_are_we = "error_step 8";
                        Decimal.TryParse(GridLines.ActiveRow.Cells["MomsPct"].Text, out momspct);
                        Int32.TryParse(GridLines.ActiveRow.Cells["VareMomsKode"].Text, out varemomskode);

                        where_are_we = "error_step 9";
                        // Results come back through the ref arguments; of these only
                        // MomsSatsMomsBeloeb is shown below.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(IaltRV, IaltRV_Orig, afgiftPrLine, afgiftPrLine_Orig, varemomskode, momspct, ref MomsSatsMomsPligtigBeloeb, ref MomsSatsIndgaaerMomsgrundlag, ref MomsSatsUdgaaerMomsgrundlag, ref MomsSatsMomsBeloeb);

                        where_are_we = "error_step 10";

                        // The VAT-liable amount is the line total plus its levy, for example
                        // IaltRV 100 and AfgiftPrLine 5 show 105.00.
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (IaltRV + afgiftPrLine).ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", MomsSatsMomsBeloeb.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));

                        where_are_we = "error_step 11";

                        decimal line_VatAmount = 0;
                        // The total is built from the two box texts parsed back to decimals, for
                        // example 105.00 plus 26.25 VAT gives 131.25.
                        if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text))
                        {
                            decimal.TryParse(tbLinjeMomsBelob.Text, out line_VatAmount);
                        }

                        where_are_we = "error_step 12";
                        decimal line_VatBasedamount = 0;
                        if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text))
                        {
                            decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out line_VatBasedamount);
                        }

                        where_are_we = "error_step 13";
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (line_VatBasedamount + line_VatAmount).ToString("#,##0.00"));

                        where_are_we = "error_step 14";
                        // When the row was activated without a cell, for example from code, the
                        // LeveringsDato cell is selected so there is a focused cell.
                        if (GridLines.ActiveCell == null)
                        {
                            GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LeveringsDato"], false);
                        }

                    }
                    catch
                    {
                        // Any failure in the amount block shows 0,00 as the total, while the other
                        // amount boxes keep whatever they were last set to.
                        tbLinjeTotalBelobInklMoms.Text = "0,00";
                    }

                    if (GridLines.ActiveRow != null)
                    {
                        // Removes any value list left on the VareNr cell of the active row.
                        GridLines.ActiveRow.Cells["VareNr"].ValueList = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs GridLines_AfterRowActivate (#Full)", ex, Get_error_detail(where_are_we));
            }

        }

        private void GridLines_AfterCellActivate(object sender, EventArgs e)
        {
            if (GridLines.ActiveRow != null)
            {
                if (GridLines.ActiveCell != null)
                {
                    _current_cell = GridLines.ActiveCell;
                }

                // Lower-cased key of the active column, used to skip the date, line-type and
                // product columns.
                string current_column = "";

                if (GridLines.ActiveCell.Value != null)
                {
                    if (_current_cell.Column.Key == "VareNr")
                    {
                        // Entering the VareNr column binds the product search combo columns before
                        // the user types a product number.
                        LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                    }

                    // Keeps the active cell's value, text and column key in the form's
                    // current_cell fields.
                    current_cell_value = GridLines.ActiveCell.Value.ToString();
                    current_cell_text = GridLines.ActiveCell.Text.ToString();
                    current_cell_key = GridLines.ActiveCell.Column.Key.ToString();

                    current_column = _current_cell.Column.Key.ToLower();

                    // Moving to any other column on a line with no product number turns the line
                    // into LinieType 0 and moves to Betegnelse.
                    if (current_column != "leveringsdato" && current_column != "linietype" && current_column != "varenr")
                    {
                        if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.VareNr == string.Empty)
                        {
                            if (CurrentWo_TmpLine.LinieType != 0)
                            {
                                CurrentWo_TmpLine.LinieType = 0;
                                GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                            }
                        }
                    }
                }

                if (CurrentWo_TmpLine != null)
                {
                    // On a LinieType 0 line, reaching Betegnelse opens the long-text dialog.
                    if (CurrentWo_TmpLine.LinieType.Value == 0 && GridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        Longtext_dialog_popup();
                    }
                }
            }
        }

        private void GridLines_Leave(object sender, EventArgs e)
        {
            // Closes every desktop alert header when focus leaves the grid.
            DesktopAlert_header.CloseAll();
        }

        private void GridLines_Enter(object sender, EventArgs e)
        {
            // Each time the grid gets focus, RemoveTmpLine(false) is called first.
            RemoveTmpLine(false);
        }

        private void GridLines_MouseDown(object sender, MouseEventArgs e)
        {
            // Finds the column and row under the pointer; either is null when the pointer is
            // outside a column or a row.
            Infragistics.Win.UIElement element = this.GridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column = element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Left)
            {
                // A left click on the DragButton cell selects and activates the row, so
                // GridLines_SelectionDrag has an active row whose id it can check.
                if (column != null && column.Key == "DragButton" && row != null)
                {
                    row.Selected = true;
                    row.Activated = true;
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                // The context menu is set up again on every right click: a data row gets the line
                // items, and anything else hides every item.
                if (row != null && row.IsDataRow)
                {
                    context_menu_lines.Items["insert_line_under"].Visible = true;
                    context_menu_lines.Items["insert_line_at_bottom"].Visible = true;
                    context_menu_lines.Items["delete_line"].Visible = true;
                    context_menu_lines.Items["Separator1"].Visible = true;
                    context_menu_lines.Items["move_line_to_another_wo"].Visible = true;
                    context_menu_lines.Items["Separator4"].Visible = true;
                    context_menu_lines.Items["change_location"].Visible = true;
                    context_menu_lines.Items["Separator5"].Visible = true;
                    
                    // Batch/serial numbers are offered only for rows that allow editing.
                    if (row.Activation == Activation.AllowEdit)
                    {
                        context_menu_lines.Items["show_batch_serie"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["show_batch_serie"].Visible = false;
                    }
                    context_menu_lines.Items["Separator7"].Visible = true;

                    // The purchase order item depends only on developer_settings.Setting00012.
                    if (developer_settings.Setting00012 == true)
                    {
                        context_menu_lines.Items["open_purchase_order"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["open_purchase_order"].Visible = false;
                    }

                    row.Selected = true;

                    // NoEdit rows are selected but not activated, so CurrentWo_TmpLine can still
                    // be the record of the row that was active before.
                    if (row.Activation != Activation.NoEdit)
                    {
                        row.Activated = true;
                    }

                    // This check sets Separator7 last, so its visibility follows JumpToProduct,
                    // which is shown only for LinieType 1 lines.
                    if (CurrentWo_TmpLine.LinieType == 1)
                    {
                        context_menu_lines.Items["Separator7"].Visible = true;
                        context_menu_lines.Items["JumpToProduct"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["Separator7"].Visible = false;
                        context_menu_lines.Items["JumpToProduct"].Visible = false;
                    }
                }
                else
                {
                    context_menu_lines.Items["insert_line_under"].Visible = false;
                    context_menu_lines.Items["insert_line_at_bottom"].Visible = false;
                    context_menu_lines.Items["delete_line"].Visible = false;
                    context_menu_lines.Items["Separator1"].Visible = false;
                    context_menu_lines.Items["move_line_to_another_wo"].Visible = false;
                    context_menu_lines.Items["Separator4"].Visible = false;
                    context_menu_lines.Items["change_location"].Visible = false;
                    context_menu_lines.Items["Separator5"].Visible = false;
                    context_menu_lines.Items["show_batch_serie"].Visible = false;
                    context_menu_lines.Items["Separator7"].Visible = false;
                    context_menu_lines.Items["open_purchase_order"].Visible = false;
                    context_menu_lines.Items["Separator7"].Visible = false;
                    context_menu_lines.Items["JumpToProduct"].Visible = false;
                }

            }
        }

        private void GridLines_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Clicking a cell of the already active row shows the remark popup at once. For any
            // other row the flag makes GridLines_AfterRowActivate handle the popup after the new
            // row is loaded.
            if (e.Cell.Row.Activated)
            {
                ShowLineRemarkPopup(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, CurrentWo_TmpLine.remark);
            }
            else
            {
                LineCellClicked = true;
            }

            if (e.Cell.Row.Activated == false)
            {
                // Clicking a row that isn't active yet and isn't the last row calls
                // RemoveTmpLine(false).
                if (e.Cell.Row.Index + 1 < GridLines.Rows.Count)
                {
                    RemoveTmpLine(false);
                }
            }
        }

        private void GridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                // Selects and activates the button's row first, so CurrentWo_TmpLine points at
                // that row before the button's action runs.
                this.GridLines.Rows[e.Cell.Row.Index].Selected = true;
                this.GridLines.Rows[e.Cell.Row.Index].Activated = true;

                if (e.Cell.Column.Key == "DeleteButton")
                {
                    int line_id;
                    Int32.TryParse(Convert.ToString(e.Cell.Row.Cells["Id"].Value), out line_id);
                    // A blank line that is not saved yet (id 0) is only removed; activating it
                    // leaves CurrentWo_TmpLine on the line that was active before.
                    if (line_id == 0)
                        RemoveTmpLine(false);
                    else
                        DeleteLineFunc(true, line_id);
                }
                else if (e.Cell.Column.Key == "RemarkButton")
                {
                    // Opens the remark dialog for the row that was just activated.
                    Remark_dialog_popup();
                }
            }
        }

        private void GridLines_DoubleClick(object sender, EventArgs e)
        {
        }

        private void GridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Double-clicking a cell, a header or a row clears below_lines_clicked, so only
            // double-clicks elsewhere count toward inserting a line.
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            below_lines_clicked = false;

            // On an empty grid a double-click on a row adds a line, starts editing it and sends
            // Enter to the grid.
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }
        }

        private void GridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var ultraGrid = (sender as UltraGrid);
            if (ultraGrid != null)
            {
                Infragistics.Win.UIElement element = ultraGrid.DisplayLayout.UIElement.ElementFromPoint(e.Location);

                // Double-clicks on scrollbar arrows, track, thumb or the scrollbar corner clear
                // the flag and do nothing else.
                if (element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement)) ||
                    element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement)) ||
                    element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement)) ||
                    element.GetType().Equals(typeof(Infragistics.Win.UltraWinGrid.GridScrollbarIntersectionUIElement)))
                {
                    below_lines_clicked = false;
                    return;
                }

                // A line is inserted only when the flag is still set from an earlier double-click
                // that no cell, header, row or scrollbar double-click cleared. The temporary line
                // is removed first, then a new line is inserted.
                if (below_lines_clicked)
                {
                    RemoveTmpLine(false);
                    InsertNewLine();
                }

                below_lines_clicked = true;
            }
        }

        private void GridLines_DragOver(object sender, DragEventArgs e)
        {
            // Accepts every drag as a move, and scrolls one line when the pointer is within 20
            // pixels of the grid's top or bottom edge.
            e.Effect = DragDropEffects.Move;
            UltraGrid ultraGrid = sender as UltraGrid;
            System.Drawing.Point p = ultraGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));

            if (p.Y < 20)
            {
                this.GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            }
            else if (p.Y > ultraGrid.Height - 20)
            {
                this.GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }

        private void GridLines_DragDrop(object sender, DragEventArgs e)
        {
            Infragistics.Win.UIElement elementContext;
            UltraGridRow gridRow;

            elementContext = GridLines.DisplayLayout.UIElement.ElementFromPoint(GridLines.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            // Takes the row under the drop point; the drop is ignored unless it lands on a row and
            // carries the selected-rows collection from GridLines_SelectionDrag.
            gridRow = elementContext.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            int rowNumber;
            if (gridRow != null && e.Data.GetDataPresent(typeof(SelectedRowsCollection)))
            {
                rowNumber = gridRow.Index;

                foreach (UltraGridRow row in (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection)))
                {
                    // Each selected row is moved to the target index. After each move every line's
                    // LinieNr is set to its grid index, so the stored order matches the grid, for
                    // example 0 to 4 for five rows.
                    GridLines.Rows.Move(row, rowNumber);

                    foreach (UltraGridRow rowLine in GridLines.Rows)
                    {
                        int line_id = 0;

                        Int32.TryParse(Convert.ToString(rowLine.Cells["id"].Value), out line_id);

                        CurrentWo_TmpLines.Where(l_id => l_id.Id == line_id).FirstOrDefault().LinieNr = (short)rowLine.Index;
                    }

                    // Saves the renumbered lines and refreshes the grid after each moved row.
                    SaveWorkOrderContext();

                    GridLines.Refresh();
                }
            }
        }

        private void GridLines_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int ID;
            // Drag starts only for a row with a non-zero id, so unsaved lines can't be dragged;
            // the selected rows become the drag data that GridLines_DragDrop reads.
            int.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["id"].Value), out ID);

            if (ID != 0)
            {
                this.GridLines.DoDragDrop(this.GridLines.Selected.Rows, DragDropEffects.Move);
            }
        }
    }
}
