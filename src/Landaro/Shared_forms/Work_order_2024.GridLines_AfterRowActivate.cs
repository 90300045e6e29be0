/*
 * Handles the events of the work-order line grid: cancelling a cell edit, selection changes, row
 * and cell activation, entering and leaving the grid, mouse-down and cell clicks. Row activation
 * looks up the active row's Id in WorkOrdersContext.OPGLIN_TMP and stores it in CurrentWo_TmpLine.
 * Cell activation, the right-click menu setup and cell clicks then read that stored line rather
 * than the grid cells. A cell click on a row that is not yet active sets LineCellClicked. The row
 * activation that follows reads the flag to decide whether to show the remark popup, then clears
 * it. Both cell activation and edit cancelling call SaveWorkOrderContext.
 */
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.Misc;
using GemBox.Spreadsheet;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region líneas WO

        /// <summary>
        /// Restores a known grid state after an edit is cancelled: it saves the context and leaves
        /// edit mode. If no rows remain it inserts a line. It then clears the active row and
        /// selection and selects the row at the index that was active before. Any failure in the
        /// reselect is logged rather than thrown.
        /// </summary>
        void GridLines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            // Stays -1 when there is no active row, and that -1 is passed on unchanged to
            // select_row_from_index.
            int index = -1;

            SaveWorkOrderContext();

            GridLines.PerformAction(UltraGridAction.ExitEditMode);

            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine(null);
            }

            if (GridLines.ActiveRow != null)
            {
                // The index is read before ActiveRow is cleared, since clearing it drops the only
                // reference to the row.
                index = GridLines.ActiveRow.Index;
            }

            // Active row and selection are both cleared so the reselect below starts from a grid
            // with no active or selected row.
            GridLines.ActiveRow = null;
            GridLines.Selected.Rows.Clear();

            try
            {

                GridFunction.select_row_from_index(GridLines, index);
            }

            catch (Exception ce)
            {
                // The log entry is keyed by the current time as text, with '/' and spaces turned
                // into '_' and ':' removed. The exact result follows the current culture's date
                // format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "Work_order_2024.cs this.GridLines_AfterCellCancelUpdate (#ActivateRow)", ce, "");
            }
        }
        /// <summary>
        /// Sets whether the quantity cell ("Antal") of the active row can be edited and tabbed to,
        /// from the row's LinieType. Only 1 enables it. Values 0, 2 and 4 disable it. Any other
        /// number leaves the cell as it was.
        /// </summary>
        void GridLines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (GridLines.ActiveRow != null)
            {
                // An empty or non-numeric LinieType fails the parse, and the out value is then 0,
                // so such rows get the disabled branch.
                int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out int linieTypeValue);
                if (linieTypeValue == 0)
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (linieTypeValue == 1)
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                }
                else if (linieTypeValue == 2)
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (linieTypeValue == 4)
                {
                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
            }
        }
        /// <summary>
        /// Runs each time a row becomes active. It keeps the active cell and loads the matching
        /// temporary line into CurrentWo_TmpLine. It sets the batch/serial codes, may show the
        /// product remark popup and fills the line type and VAT text boxes. It ends by calling
        /// BeregnLinje. error_step records how far it got, so the log entry in the outer catch
        /// shows the failing stage.
        /// </summary>
        void GridLines_AfterRowActivate(object sender, EventArgs e)
        {
            string error_step = "error_step 1";
            try
            {
                if (GridLines.ActiveRow != null)
                {

                    if (GridLines.ActiveCell != null)
                    {
                        // Kept so that other handlers can work from the last active cell even when
                        // the row is activated without a cell.
                        _current_cell = GridLines.ActiveCell;
                    }

                    GridLines.ActiveRow.Selected = true;
                    GridLines.ActiveRow.Activated = true;

                    // A missing or non-numeric Id parses to 0. Then the whole lookup block is
                    // skipped, and CurrentWo_TmpLine and the batch/serial codes keep the values of
                    // the previously active row.
                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Id"].Value), out int wo_line_id);

                    error_step = "error_step 2";
                    if (wo_line_id > 0)
                    {
                        error_step = "error_step 2.01";
                        // Yields null when no temporary line has this Id. CurrentWo_TmpLine is
                        // then overwritten with null, and the codes are reset in the else branch
                        // further down.
                        CurrentWo_TmpLine = WorkOrdersContext.OPGLIN_TMP.FirstOrDefault(wo_line => wo_line.Id == (wo_line_id));

                        if (CurrentWo_TmpLine != null)
                        {
                            error_step = "error_step 2.02";
                            if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                            {
                                org_wo_line_product = CurrentWo_TmpLine.VareNr;
                            }


                            error_step = "error_step 2.03";
                            // A null or non-numeric Lokation sets org_wo_line_location to 0, which
                            // the check below replaces with the default location.
                            int.TryParse(Convert.ToString(CurrentWo_TmpLine.Lokation), out org_wo_line_location);
                        }

                        error_step = "error_step 2.04";
                        // This check also runs when no line was found. In that case
                        // org_wo_line_location still holds the value from the previous row and is
                        // only replaced if it is zero or negative.
                        if (org_wo_line_location <= 0)
                        {
                            org_wo_line_location = inventory_settings.default_location;
                        }

                        error_step = "error_step 2.05";
                        if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                        {
                            error_step = "error_step 2.1";

                            // LineCellClicked is set by GridLines_ClickCell when the user clicks a
                            // cell of a row that was not active. The popup therefore follows that
                            // click and not keyboard navigation. The flag is cleared only here, so
                            // it stays set if no line was found.
                            if (LineCellClicked)
                            {
                                // The connection is opened only for the product lookup and is
                                // disposed at the end of the using block.
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    DataTable dt = db_products_func.get_product_by_no(CurrentWo_TmpLine.VareNr, false, conn.da, conn.cn);
                                    bool VisPopupBem = false;

                                    if (dt.Rows.Count > 0)
                                    {
                                        // With no product row, or a VisPopupBem value that does
                                        // not parse as a bool, the flag stays false and no popup
                                        // is shown.
                                        bool.TryParse(Convert.ToString(dt.Rows[0]["VisPopupBem"]), out VisPopupBem);
                                    }

                                    if (VisPopupBem)
                                    {
                                        ShowLineRemarkPopup(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, CurrentWo_TmpLine.remark);
                                    }


                                }

                                LineCellClicked = false;

                            }

                            error_step = "error_step 2.2";

                            // With the batch/serial license, the batch code is read from BatchNr
                            // and the serial code from SnBnKode. Each is parsed as a short and
                            // cast to LagerBatch_SerieNrkoder. Text that does not parse gives 0,
                            // and a number with no named enum member is still cast as is.
                            if (LicenseUtils.BatchSerie)
                            {
                                _item_batch_no_code = 0;
                                _item_batch_no_code = 0;

                                short s_tmp = 0;
                                short.TryParse(CurrentWo_TmpLine.BatchNr, out s_tmp);
                                _item_batch_no_code = (LagerBatch_SerieNrkoder)s_tmp;

                                _item_serie_no_code = 0;
                                _item_serie_no_code = 0;

                                short s_tmp_1 = 0;
                                short.TryParse(CurrentWo_TmpLine.SnBnKode.ToString(), out s_tmp_1);
                                _item_serie_no_code = (LagerBatch_SerieNrkoder)s_tmp_1;
                            }
                            else
                            {
                               
                                // Without the batch/serial license, both codes are reset to 0
                                // whatever the line holds.
                                _item_batch_no_code = 0;
                                _item_batch_no_code = 0;

                                _item_serie_no_code = 0;
                                _item_serie_no_code = 0;
                            }
                            error_step = "error_step 2.3";
                        }
                        else
                        {

                            error_step = "error_step 2.4";
                            // No temporary line matched the Id, so both codes are reset to 0.
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;

                            _item_serie_no_code = 0;
                            _item_serie_no_code = 0;



                            error_step = "error_step 2.5";
                        }
                    }

                    error_step = "error_step 3";
                    // Cleared on every row activation, including rows whose Id skipped the lookup.
                    _change_vareNr = "";
                    _change_vare = false;

                    tbLinjeVareType.Text = "";

                    short linietypeIdVal = -1;
                    // TryParse overwrites the -1 start value with 0 when it fails. An empty
                    // Varetype cell therefore shows "Vare", and case -1 is reached only when the
                    // cell actually holds -1.
                    short.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Varetype"].Value), out linietypeIdVal);

                    error_step = "error_step 4";
                    switch (linietypeIdVal)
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

                    error_step = "error_step 5";
                    try
                    {
                        // Builds the line's VAT figures from the row's cell texts. Each text that
                        // does not parse counts as 0, and that includes VareMomsKode, whose -1
                        // start value is overwritten. IaltRV is passed both as the line total and
                        // as the sales sum, and AfgiftPrLinie both as the per-line fee and as the
                        // fee.
                        decimal IaltRV = 0.00m;
                        decimal RVSalgsSum = 0.00m;
                        decimal Afgift = 0.00m;
                        decimal AfgiftPrLinie = 0.00m;
                        int Moms = -1;
                        decimal MomsPct = 0.00m;
                        decimal Faktor = 0.00m;

                        decimal LinieMomsBelob = 0.00m;
                        decimal LinieMomsMomsBelob = 0.00m;
                        decimal LinieMomsTilre = 0.00m;
                        decimal LinieMomsMomsTilre = 0.00m;

                        error_step = "error_step 6";
                        decimal.TryParse(GridLines.ActiveRow.Cells["IaltRV"].Text, out IaltRV);
                        RVSalgsSum = IaltRV;

                        decimal.TryParse(GridLines.ActiveRow.Cells["AfgiftPrLine"].Text, out AfgiftPrLinie);
                        error_step = "error_step 7";
                        Afgift = AfgiftPrLinie;

                        decimal.TryParse(GridLines.ActiveRow.Cells["MomsPct"].Text, out MomsPct);

                        int.TryParse(GridLines.ActiveRow.Cells["VareMomsKode"].Text, out Moms);
                        error_step = "error_step 8";
                        GlobalFunctionsFunc.CalcVatAmountSalesItem
                            (IaltRV, RVSalgsSum, AfgiftPrLinie, Afgift, Moms, MomsPct, out Faktor, out LinieMomsBelob, out LinieMomsMomsBelob, out LinieMomsTilre, out LinieMomsMomsTilre);
                        error_step = "error_step 9";
                        // Formatting a string with {0:F2} leaves it unchanged, so the shown text
                        // is the "#,##0.00" output in the current culture. For example, 100 plus a
                        // 5 fee gives 105.00, and 1234.5 gets a group separator before the
                        // hundreds.
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (RVSalgsSum + Afgift).ToString("#,##0.00"));

                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", (LinieMomsMomsBelob).ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", MomsPct.ToString("#,##0.00"));

                        error_step = "error_step 10";
                        decimal d_ret_moms_txt = 0.00m;
                        d_ret_moms_txt = 0.00m;
                        // The VAT and taxable amounts are parsed back from the text boxes.
                        // decimal.TryParse accepts the same culture's group separators, so
                        // "1,234.50" returns 1234.50 under a culture that wrote it that way. A
                        // failed parse counts as 0.
                        if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text))
                        {
                            decimal.TryParse(tbLinjeMomsBelob.Text, out d_ret_moms_txt);
                        }

                        error_step = "error_step 11";
                        decimal d_moms_tal = 0.00m;
                        d_moms_tal = 0.00m;
                        if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text))
                        {
                            decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out d_moms_tal);
                        }

                        error_step = "error_step 12";
                        // Total including VAT is the taxable text plus the VAT text. For example,
                        // 105.00 and 26.25 give 131.25.
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (d_moms_tal + d_ret_moms_txt).ToString("#,##0.00"));

                        error_step = "error_step 13";
                        // With no active cell, focus is moved to the row's delivery-date cell.
                        if (GridLines.ActiveCell == null)
                        {
                            GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LeveringsDato"], false);
                        }
                    }
                    catch
                    {
                        // Any failure while reading or formatting the amounts sets only the total
                        // to "0,00". The other boxes keep whatever was written before the failure,
                        // and the method goes on to BeregnLinje.
                        tbLinjeTotalBelobInklMoms.Text = "0,00";

                    }

                    if (GridLines.ActiveRow != null)
                    {
                        // The product cell's value list is cleared on every activation. Cell
                        // activation binds the product search again when the product cell is
                        // entered.
                        GridLines.ActiveRow.Cells["VareNr"].ValueList = null;
                    }

                    error_step = "error_step 14";
                    // Called after the text boxes are filled. A failure here is caught by the
                    // outer handler and logged with this step.
                    BeregnLinje(0, true, false);

                }
            }
            catch (Exception ce)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "Work_order_2024.cs GridLines_AfterRowActivate (#Full)", ce, Get_error_detail(error_step));
            }
        }
        /// <summary>
        /// On each cell activation this keeps the cell and its value, text and column key. It fills
        /// an empty delivery date and line type, and keeps the line type consistent with whether a
        /// product number is set. It may open the long-text dialog, then saves the context.
        /// </summary>
        private async void GridLines_AfterCellActivate(object sender, EventArgs e)
        {
            if (GridLines.ActiveRow != null)
            {
               
                if (GridLines.ActiveCell != null)
                {
                    _current_cell = GridLines.ActiveCell;
                }

               
                if (GridLines.ActiveCell.Value != null)
                {
                    // Entering the product cell binds the product search so it can be used while
                    // typing in that cell.
                    if (_current_cell.Column.Key == "VareNr")
                    {
                        ///************************ searching like excel ************************
                        LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                    }
                    current_cell_value = GridLines.ActiveCell.Value.ToString();
                    current_cell_text = GridLines.ActiveCell.Text.ToString();
                    current_cell_key = GridLines.ActiveCell.Column.Key.ToString();

                    //Assings date from Header to Line if date is not present;
                    if (GridLines.ActiveRow.Cells["LeveringsDato"].Value == null)
                    {
                        // An empty delivery date is taken from the temporary line. If the line has
                        // none, the header's cbLevDato value is used. A header value that does not
                        // parse gives DateTime.MinValue.
                        if (CurrentWo_TmpLine.LeveringsDato != null)
                        {
                            GridLines.ActiveRow.Cells["LeveringsDato"].Value = CurrentWo_TmpLine.LeveringsDato;
                        }
                        else
                        {
                            DateTime levDate;
                            DateTime.TryParse(Convert.ToString(cbLevDato.Value), out levDate);
                            GridLines.ActiveRow.Cells["LeveringsDato"].Value = levDate;
                        }
                    }

                    if (GridLines.ActiveRow.Cells["LinieType"].Value == null)
                    {
                        // An empty line type is taken from the temporary line, or set to 1 when
                        // the line has none.
                        if (CurrentWo_TmpLine.LinieType != null)
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = CurrentWo_TmpLine.LinieType;
                        }
                        else
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                        }
                    }

                    // These adjustments run only for columns other than delivery date, line type
                    // and product. They set both the entity and the cell. They run in order, each
                    // seeing the previous result. An empty product with type 1 or 2 becomes 0. A
                    // product with type 0 becomes 1. An empty product with type 4 becomes 1.
                    if (_current_cell.Column.Key.ToLower() != "leveringsdato" && _current_cell.Column.Key.ToLower() != "linietype" && _current_cell.Column.Key.ToLower() != "varenr" && CurrentWo_TmpLine != null)
                    {
                        //currently, default linietype is Product (0)
                        if (string.IsNullOrEmpty(CurrentWo_TmpLine.VareNr) &&
                            (CurrentWo_TmpLine.LinieType == 1 || CurrentWo_TmpLine.LinieType == 2))
                        {
                            CurrentWo_TmpLine.LinieType = 0;
                            GridLines.ActiveRow.Cells["LinieType"].Value = 0;
                        }
                        if (!string.IsNullOrEmpty(CurrentWo_TmpLine.VareNr) && CurrentWo_TmpLine.LinieType == 0)
                        {
                            CurrentWo_TmpLine.LinieType = 1;
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                        }
                        if (string.IsNullOrEmpty(CurrentWo_TmpLine.VareNr) && CurrentWo_TmpLine.LinieType == 4)
                        {
                            CurrentWo_TmpLine.LinieType = 1;
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                        }
                    }
                }
                // In the description column, the long-text dialog opens by itself when the setting
                // for the line's kind is on. One setting covers type 0 lines and the other covers
                // all other types.
                if (CurrentWo_TmpLine != null && _current_cell.Column.Key == "Betegnelse")
                {
                    if (workorder_settings.ctrl_n_pop_up_automatic_text_line && (CurrentWo_TmpLine.LinieType == 0))
                    {
                        Longtext_dialog_popup();
                    }
                    else if (workorder_settings.ctrl_n_pop_up_automatic_other_line && !(CurrentWo_TmpLine.LinieType == 0))
                    {
                        Longtext_dialog_popup();
                    }
                }

                // Saved only when there is an active row, after the cell and line changes above.
                SaveWorkOrderContext();
            }
        }
        private void GridLines_Leave(object sender, EventArgs e)
        {
            // Open header alerts are closed when focus leaves the grid, before RemoveTmpLine is
            // called with true.
            DesktopAlert_header.CloseAll();
            RemoveTmpLine(true);
        }
        private void GridLines_Enter(object sender, EventArgs e)
        {
            // Entering the grid calls RemoveTmpLine with false, while leaving it passes true.
            RemoveTmpLine(false);
        }
        /// <summary>
        /// Left click on the drag column selects and activates that row; right click sets which
        /// context-menu entries are shown for the row under the cursor. The row is null when the
        /// click is not on a row, and both branches then skip the row.
        /// </summary>
        private void GridLines_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the click point. GetContext gives null for the column or row when the
            // point is not over one.
            UIElement El = GridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridRow row;

            UltraGridColumn column = El.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;

            row = El.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            // A left click only acts on the drag-handle column of a row. Left clicks elsewhere are
            // left to the grid.
            if (e.Button == MouseButtons.Left && column != null && column.Key == "DragButton" && row != null)
            {
                row.Selected = true;
                row.Activated = true;


            }


            else if (e.Button == MouseButtons.Right) // Identifikasi klik kanan mouse
            {
                // A data row under the cursor first shows the common set of entries. Later checks
                // then hide some of them by license, settings, row activation and line type.
                if (row != null && row.IsDataRow)
                {
                    context_menu_lines.Items["insert_line_under"].Visible = true;
                    context_menu_lines.Items["insert_line_at_bottom"].Visible = true;
                    context_menu_lines.Items["delete_line"].Visible = true;
                    context_menu_lines.Items["Separator1"].Visible = true;
                    context_menu_lines.Items["sort_lines_date"].Visible = true;
                    context_menu_lines.Items["sort_lines_type_01"].Visible = true;
                    context_menu_lines.Items["sort_lines_type_02"].Visible = true;
                    context_menu_lines.Items["Separator1_1"].Visible = true;


                    context_menu_lines.Items["change_value_on_field"].Visible = true;
                    context_menu_lines.Items["Separator2"].Visible = true;
                    context_menu_lines.Items["collect_lines"].Visible = true;
                    context_menu_lines.Items["Separator3"].Visible = true;
                    context_menu_lines.Items["show_or_noshow_invoiced_lines"].Visible = true;
                    context_menu_lines.Items["Separator4"].Visible = true;
                    context_menu_lines.Items["create_wo_with_lines"].Visible = true;
                    context_menu_lines.Items["move_line_to_another_wo"].Visible = true;
                    context_menu_lines.Items["Separator5"].Visible = true;
                    context_menu_lines.Items["change_location"].Visible = true;
                    context_menu_lines.Items["Separator6"].Visible = true;

                    if (LicenseUtils.Production)
                    {
                        context_menu_lines.Items["create_mps"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["create_mps"].Visible = false;
                    }


                    context_menu_lines.Items["show_batch_serie"].Visible = true;
                    context_menu_lines.Items["Separator7"].Visible = true;
                    context_menu_lines.Items["open_purchase_order"].Visible = true;
                    context_menu_lines.Items["Separator8"].Visible = true;
                    context_menu_lines.Items["JumpToProduct"].Visible = true;
                    context_menu_lines.Items["JumpToWorkOrder"].Visible = true;
                    context_menu_lines.Items["ChangeWorkOrderStatus"].Visible = false;

                    // Overrides the earlier Visible = true: the batch/serial entry stays only for
                    // rows that allow editing.
                    if (row.Activation == Activation.AllowEdit)
                    {
                        context_menu_lines.Items["show_batch_serie"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["show_batch_serie"].Visible = false;
                    }

                    context_menu_lines.Items["Separator7"].Visible = true;

                    // Overrides the earlier Visible = true from a developer setting.
                    if (developer_settings.Setting00012)
                    {
                        context_menu_lines.Items["open_purchase_order"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["open_purchase_order"].Visible = false;
                    }


                    // The clicked row is selected, but it is activated only when it is not NoEdit.
                    row.Selected = true;
                    if (row.Activation != Activation.NoEdit)
                    {
                        row.Activated = true;
                    }


                    // The depth is the number of '|' in the header's ParentHierarchy, or 0 when it
                    // is null. For example "a|b|c" gives 2, and the create-with-lines entry is
                    // shown only while that count is below MaxSubLevel.
                    int wo_sub_level_count = 0;
                    if (CurrentWo_TmpHeader.ParentHierarchy != null)
                        wo_sub_level_count = CurrentWo_TmpHeader.ParentHierarchy.Count(f => f == '|');

                    if (wo_sub_level_count < MaxSubLevel)
                    {
                        context_menu_lines.Items["create_wo_with_lines"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["create_wo_with_lines"].Visible = false;
                    }

                    // The line-type checks read CurrentWo_TmpLine, not the clicked row's cells.
                    // Type 1 hides the work-order jump and status entries. Type 4 hides most
                    // editing entries. Any other type hides the product and work-order jump
                    // entries and their separator.
                    if (CurrentWo_TmpLine.LinieType == 1)
                    {
                        context_menu_lines.Items["JumpToWorkOrder"].Visible = false;
                        context_menu_lines.Items["ChangeWorkOrderStatus"].Visible = false;
                    }
                    else if (CurrentWo_TmpLine.LinieType == 4)
                    {
                        context_menu_lines.Items["delete_line"].Visible = false;
                        context_menu_lines.Items["change_value_on_field"].Visible = false;
                        context_menu_lines.Items["Separator2"].Visible = false;
                        context_menu_lines.Items["collect_lines"].Visible = false;
                        context_menu_lines.Items["Separator3"].Visible = false;
                        context_menu_lines.Items["Separator4"].Visible = false;
                        context_menu_lines.Items["move_line_to_another_wo"].Visible = false;
                        context_menu_lines.Items["Separator5"].Visible = false;
                        context_menu_lines.Items["change_location"].Visible = false;
                        context_menu_lines.Items["Separator6"].Visible = false;
                        context_menu_lines.Items["create_mps"].Visible = false;
                        context_menu_lines.Items["show_batch_serie"].Visible = false;
                        context_menu_lines.Items["JumpToProduct"].Visible = false;

                        // For a type 4 line whose status text is "Afsluttet", the work-order jump
                        // entry and its separator are hidden as well.
                        if (Convert.ToString(row.Cells["StatusTxt"].Value) == "Afsluttet")
                        {
                            context_menu_lines.Items["Separator8"].Visible = false;
                            context_menu_lines.Items["JumpToWorkOrder"].Visible = false;
                            context_menu_lines.Items["ChangeWorkOrderStatus"].Visible = false;
                        }
                    }
                    else
                    {
                        context_menu_lines.Items["Separator8"].Visible = false;
                        context_menu_lines.Items["JumpToProduct"].Visible = false;
                        context_menu_lines.Items["JumpToWorkOrder"].Visible = false;
                        context_menu_lines.Items["ChangeWorkOrderStatus"].Visible = false;
                    }
                }
                else
                {
                    // Over a header or empty area only the line-specific entries listed here are
                    // hidden. The sort, collect, invoiced-lines and create entries keep the
                    // visibility from the previous right click.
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
                    context_menu_lines.Items["JumpToWorkOrder"].Visible = false;
                    context_menu_lines.Items["ChangeWorkOrderStatus"].Visible = false;
                }
            }
        }
        void GridLines_ClickCell(object sender, ClickCellEventArgs e)
        {

            // A click on a row that is already active, with a loaded line, shows the remark popup
            // at once, without checking the product flag. On any other row the flag is set so that
            // the next row activation checks VisPopupBem and shows the popup.
            if (e.Cell.Row.Activated && CurrentWo_TmpLine != null)
            {
                ShowLineRemarkPopup(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, CurrentWo_TmpLine.remark);
            }
            else
            {
                LineCellClicked = true;
            }

            
            if (!e.Cell.Row.Activated)
            {
                // Applies only to a row that is not active and is not the last row. With 5 rows,
                // clicking index 3 gives 4 < 5 and calls RemoveTmpLine, while index 4 gives 5 < 5
                // and does not.
                if (e.Cell.Row.Index + 1 < GridLines.Rows.Count)
                {
                    RemoveTmpLine(true);
                }
            }
        }

        #endregion

    }
}
