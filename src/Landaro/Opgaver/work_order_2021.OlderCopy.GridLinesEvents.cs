/*
 * Handles the events of the work order line grid, grid_lines. It keeps the detail boxes for the
 * active line (discount, VAT base, VAT, VAT percent and total including VAT) in step with the
 * active row. It loads the active line from WorkOrdersContext.OPGLIN_TMP into CurrentWo_TmpLine
 * and drives line insertion, deletion, the line context menu and drag reordering. The handlers
 * share state through form fields: CurrentWo_TmpLine and _current_cell, LineCellClicked (set on a
 * click and consumed on row activation), below_lines_clicked (cleared and set by the double-click
 * handlers) and RowMoved. Cell activation, the delete button and click handling read
 * CurrentWo_TmpLine as row activation last loaded it. Changes are written with
 * WorkOrdersContext.SaveChanges after a cancelled cell edit and after each dropped row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Linq;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// After a cell edit is cancelled, pending context changes are saved and the grid jumps to
        /// the first cell of the last row. An empty grid gets a fresh line from Insert_new_line.
        /// The index of the row that is then active is kept, the active row and selection are
        /// cleared, and the row is selected again by that index. current_index stays -1 when no row
        /// is active, and a failure in the reselection is only logged, never rethrown.
        /// </summary>
        private void grid_lines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            int current_index = -1;

            WorkOrdersContext.SaveChanges();
            this.grid_lines.PerformAction(UltraGridAction.LastRowFirstCell);
            if (this.grid_lines.Rows.Count == 0)
                Insert_new_line();

            if (grid_lines.ActiveRow != null)
                current_index = grid_lines.ActiveRow.Index;
            // The active row and the selection are cleared so that only the row chosen by index
            // ends up selected.
            this.grid_lines.ActiveRow = null;
            this.grid_lines.Selected.Rows.Clear();
            try
            {
                GridFunction.select_row_from_index(grid_lines, current_index);
            }
            catch (Exception er)
            {
                // The stamp is DateTime.Now as text with '/' and ' ' replaced by '_' and ':'
                // removed, so its exact form depends on the current culture.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.grid_lines_AfterCellCancelUpdate (#ActivateRow)", er, "");
            }
        }
        /// <summary>
        /// Whenever the selection changes, this fills the detail boxes below the grid for the
        /// active row: the line discount amount, the edit state of the Antal cell by line type, and
        /// the VAT figures. Nothing happens when no row is active.
        /// </summary>
        private void grid_lines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            decimal _rabatPct = 0;
            decimal _rabatBelob = 0;
            decimal _antal = 0;
            decimal _rv_pris = 0;

            decimal _b = 0.00M;

            if (grid_lines.ActiveRow != null)
            {
                try
                {
                    // TryParse writes 0 on failure, so an empty or unreadable discount, quantity
                    // or price cell gives a discount of 0.
                    decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Text, out _rabatPct);
                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Text, out _antal);
                    decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Text, out _rv_pris);

                    // The discount is Antal × PrisRV / 100 × RabatPct; for example 3 × 200 / 100 ×
                    // 10 = 60. A zero or negative percent or a zero price leaves it at 0.
                    if (_rabatPct > 0 && _rv_pris != 0)
                    {
                        _rabatBelob = _antal * _rv_pris / 100 * _rabatPct;
                    }
                }
                catch (Exception er)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs this.grid_lines_AfterSelectChange (#_rabatBelob)", er, "");
                }
                // The amount is shown with thousands grouping and two decimals, using the current
                // culture's separators.
                tbLinjeRabatBelob.Text = string.Format("{0:F2}", _rabatBelob.ToString("#,##0.00"));

                //  Input af antal må ikke aktiveres for Tekst
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    // Tekst and Finans lines get a locked Antal cell that Tab skips, while Vare
                    // and Ressource lines get an editable one that Tab stops at. Any other
                    // LinieType text leaves the cell in whatever state it already had.
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.False;
                }
                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.True;
                }
                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.False;
                }
                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                {
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.True;
                }
                // This block repeats the VAT calculation of grid_lines_AfterRowActivate. Any
                // exception here only resets the total box to 0,00 and leaves the other boxes as
                // they were last written.
                try
                {
                    decimal IalRvAmout = 0.00M;
                    decimal AfgiftPrLine = 0.00M;
                    decimal unit_afgift = 0.00M;
                    decimal unit_afgift_value = 0.00M;
                    int VatCodeItem = -1;
                    decimal VatPct = 0.00M;
                    decimal VatAmountItem = 0.00M;
                    decimal LineAmount = 0.00M;
                    decimal VatProcent = 0.00M;
                    decimal TotalAmountIncVat = 0.00M;

                    decimal.TryParse(grid_lines.ActiveRow.Cells["IaltRV"].Text, out IalRvAmout);
                    // LineAmount and unit_afgift_value are copies of the line total and the line
                    // levy, passed to CalcVatAmountSalesItem as separate arguments.
                    LineAmount = IalRvAmout;

                    decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Text, out AfgiftPrLine);
                    unit_afgift_value = AfgiftPrLine;                       // Værdi af afgift

                    decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Text, out VatPct);
                    // A VareMomsKode that doesn't parse becomes 0 rather than staying at its
                    // initial -1, because TryParse overwrites it.
                    int.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Text, out VatCodeItem);

                    // Beregn moms og afgift her
                    GlobalFunctionsFunc.CalcVatAmountSalesItem(IalRvAmout, LineAmount, AfgiftPrLine, unit_afgift_value, VatCodeItem, VatPct, ref unit_afgift, ref VatProcent, ref VatAmountItem, ref TotalAmountIncVat);

                    // The VAT base is the line total plus the levy; for example, IaltRV 500 and
                    // AfgiftPrLine 20 give 520. The VAT amount comes from CalcVatAmountSalesItem
                    // and the percent from the MomsPct cell.
                    tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ((IalRvAmout + AfgiftPrLine).ToString("#,##0.00")));
                    tbLinjeMomsBelob.Text = string.Format("{0:F2}", (VatAmountItem.ToString("#,##0.00")));
                    tbLinjeMomsProcent.Text = string.Format("{0:F2}", (VatPct.ToString("#,##0.00")));

                    // The total including VAT is built by parsing the two boxes back, so it adds
                    // the values as rounded to two decimals. With a VAT amount of 130, the base of
                    // 520 gives 650. A parse failure leaves that part at 0.
                    decimal vat_amount = 0;
                    if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text))
                        decimal.TryParse(tbLinjeMomsBelob.Text, out vat_amount);

                    decimal total_amount = 0;
                    if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text))
                        decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out total_amount);

                    tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", ((total_amount + vat_amount).ToString("#,##0.00")));
                }
                catch
                {
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
                }
            }
        }
        /// <summary>
        /// When a row becomes active, it is selected and its stored line is loaded into
        /// CurrentWo_TmpLine along with its product and location. If a click asked for it, the
        /// product's remark popup is shown. Batch and serial number codes are set, and the product
        /// type label and VAT boxes are filled. error_step records how far the method got, so the
        /// outer catch can log it through get_error_detail.
        /// </summary>
        private void grid_lines_AfterRowActivate(object sender, EventArgs e)
        {
            string error_step = "error_step 1";

            try
            {
                if (grid_lines.ActiveRow != null)
                {
                    // The active cell is kept in _current_cell, which grid_lines_AfterCellActivate
                    // also sets and reads.
                    if (this.grid_lines.ActiveCell != null)
                        _current_cell = this.grid_lines.ActiveCell;

                    this.grid_lines.ActiveRow.Selected = true;
                    this.grid_lines.ActiveRow.Activated = true;


                    int wo_line_id;
                    object obj = grid_lines.ActiveRow.Cells["Id"].Value;
                    // A new line has no positive Id, and an Id that doesn't parse also gives 0. In
                    // both cases CurrentWo_TmpLine, the loaded product and location, and the batch
                    // and serial codes keep their previous values.
                    int.TryParse(Convert.ToString(obj), out wo_line_id);

                    error_step = "error_step 2";
                    if (wo_line_id > 0)
                    {
                        // FirstOrDefault gives null when no OPGLIN_TMP row has this Id; the next
                        // line then throws, and the outer catch logs it with error_step 2.
                        CurrentWo_TmpLine = WorkOrdersContext.OPGLIN_TMP.Where(wo_line => wo_line.Id == wo_line_id).FirstOrDefault();
                        org_wo_line_product = CurrentWo_TmpLine.VareNr;
                        // A location that is missing, doesn't parse or is not positive falls back
                        // to inventory_settings.default_location.
                        int.TryParse(Convert.ToString(CurrentWo_TmpLine.Lokation), out org_wo_line_location);
                        if (org_wo_line_location <= 0)
                            org_wo_line_location = inventory_settings.default_location;

                        if (CurrentWo_TmpLine.Id > 0)
                        {
                            // grid_lines_ClickCell sets LineCellClicked when a click lands on a
                            // row that wasn't active. It is reset here so that the popup shows
                            // once per such click, and only when the product's VisPopupBem field
                            // parses as true.
                            if (LineCellClicked)
                            {
                                // The db_conn is created with the form's name and disposed at the
                                // end of the block.
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    DataTable dt = db_products_func.get_product_by_no(CurrentWo_TmpLine.VareNr, false, conn.da, conn.cn);

                                    bool show_remark_popup = false;
                                    // An empty product lookup result leaves the popup hidden.
                                    if (dt.Rows.Count > 0)
                                        bool.TryParse(Convert.ToString(dt.Rows[0]["VisPopupBem"]), out show_remark_popup);
                                    if (show_remark_popup)
                                        ShowLineRemarkPopup(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, CurrentWo_TmpLine.remark);
                                }
                                LineCellClicked = false;
                            }

                            //  Tjek om modulet er frigivet til batch og serienr validering
                            if (LicenseUtils.ModBatchSerie)
                            {
                                // With the batch/serial module licensed, BatchNr and SnBnKode are
                                // parsed as short and cast to LagerBatch_SerieNrkoder, and text
                                // that doesn't parse gives code 0. Without the module, both codes
                                // are 0.
                                _item_batch_no_code = 0;
                                _item_batch_no_code = 0;
                                short _batch_no_code = 0;
                                short.TryParse(CurrentWo_TmpLine.BatchNr, out _batch_no_code);
                                _item_batch_no_code = (LagerBatch_SerieNrkoder)_batch_no_code;

                                _item_serie_no_code = 0;
                                _item_serie_no_code = 0;
                                short _sn_code = 0;
                                short.TryParse(CurrentWo_TmpLine.SnBnKode.ToString(), out _sn_code);
                                _item_serie_no_code = (LagerBatch_SerieNrkoder)_sn_code;
                            }
                            else
                            {
                                _item_batch_no_code = 0;
                                _item_batch_no_code = 0;
                                _item_serie_no_code = 0;
                                _item_serie_no_code = 0;
                            }
                        }
                        else
                        {
                            // A loaded line whose Id is not positive also gets both codes set to
                            // 0.
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;
                            _item_serie_no_code = 0;
                            _item_serie_no_code = 0;
                        }
                    }

                    error_step = "error_step 3";
                    // Every row activation clears the pending product change marker and the
                    // product type label before they are filled again.
                    _change_vareNr = "";
                    _change_vare = false;
                    tbLinjeVareType.Text = "";

                    short varetype = -1;
                    // A Varetype that doesn't parse leaves varetype at 0, because TryParse writes
                    // 0 on failure, so the label shows Vare. Case -1 is reached only when the cell
                    // holds -1. A null Value throws here and is logged with error_step 3.
                    short.TryParse(this.grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out varetype);

                    error_step = "error_step 4";
                    switch (varetype)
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
                    // This inner block catches its own exceptions and only resets the total box to
                    // 0,00, so a failure in error_step 5 to 14 is never logged.
                    try
                    {
                        decimal IalRvAmout = 0.00M;
                        decimal AfgiftPrLine = 0.00M;
                        decimal unit_afgift = 0.00M;
                        decimal unit_afgift_value = 0.00M;
                        int VatCodeItem = -1;
                        decimal VatPct = 0.00M;
                        decimal VatAmountItem = 0.00M;
                        decimal LineAmount = 0.00M;
                        decimal VatProcent = 0.00M;
                        decimal TotalAmountIncVat = 0.00M;

                        error_step = "error_step 6";
                        decimal.TryParse(grid_lines.ActiveRow.Cells["IaltRV"].Text, out IalRvAmout);
                        LineAmount = IalRvAmout;

                        error_step = "error_step 7";
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Text, out AfgiftPrLine);
                        unit_afgift_value = AfgiftPrLine;

                        error_step = "error_step 8";
                        decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Text, out VatPct);
                        int.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Text, out VatCodeItem);

                        error_step = "error_step 9";
                        // Beregn moms og afgift her
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(IalRvAmout, LineAmount, AfgiftPrLine, unit_afgift_value, VatCodeItem, VatPct, ref unit_afgift, ref VatProcent, ref VatAmountItem, ref TotalAmountIncVat);

                        error_step = "error_step 10";
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", ((IalRvAmout + AfgiftPrLine).ToString("#,##0.00")));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", (VatAmountItem.ToString("#,##0.00")));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", (VatPct.ToString("#,##0.00")));

                        error_step = "error_step 11";
                        decimal vat_amount = 0;
                        if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text))
                            decimal.TryParse(tbLinjeMomsBelob.Text, out vat_amount);

                        error_step = "error_step 12";
                        decimal total_amount = 0;
                        if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text))
                            decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out total_amount);

                        error_step = "error_step 13";
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", ((total_amount + vat_amount).ToString("#,##0.00")));

                        error_step = "error_step 14";
                        // When the row became active without an active cell, the LeveringsDato
                        // cell is selected so that input starts there.
                        if (this.grid_lines.ActiveCell == null)
                            GridFunction.select_cell(grid_lines, grid_lines.ActiveRow.Cells["LeveringsDato"], false);
                    }
                    catch
                    {
                        tbLinjeTotalBelobInklMoms.Text = "0,00";
                    }

                    if (grid_lines.ActiveRow != null)
                        grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;                 // Tillader at der kan klikkes på venstre dele at cellen (hvor styringen kommer ind)
                }
            }
            catch (Exception er)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_lines_AfterRowActivate (#Full)", er, get_error_detail(error_step));
            }
        }
        /// <summary>
        /// Records the cell that just became active in _current_cell and in the current_cell_value,
        /// current_cell_text and current_cell_key fields. It rebinds the product search combo when
        /// the VareNr cell is entered.
        /// </summary>
        private void grid_lines_AfterCellActivate(object sender, EventArgs e)
        {
            if (grid_lines.ActiveRow != null)
            {
                if (this.grid_lines.ActiveCell != null)
                    _current_cell = this.grid_lines.ActiveCell;

                if (grid_lines.ActiveCell.Value != null)
                {
                    if (_current_cell.Column.Key == "VareNr")
                        LineSearch.BindingComboDataColumns("products", Product_LineSearch);

                    current_cell_value = grid_lines.ActiveCell.Value.ToString();
                    current_cell_text = grid_lines.ActiveCell.Text.ToString();
                    current_cell_key = grid_lines.ActiveCell.Column.Key.ToString();

                    // Entering any column other than LeveringsDato, LinieType or VareNr on a
                    // loaded line that has an empty VareNr and a non-zero LinieType sets LinieType
                    // to 0 and moves to Betegnelse. LinieType is 0 by then, so a further pass for
                    // Betegnelse no longer matches this condition.
                    switch (_current_cell.Column.Key.ToLower())
                    {
                        case "leveringsdato":
                        case "linietype":
                        case "varenr":
                            break;
                        default:
                            if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.VareNr == "" && CurrentWo_TmpLine.LinieType != 0)
                            {
                                CurrentWo_TmpLine.LinieType = 0;
                                grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                            }
                            break;
                    }
                }

                // On a type 0 line, entering Betegnelse opens the long text dialog. This reads
                // ActiveCell without a null check.
                if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.LinieType == 0 && grid_lines.ActiveCell.Column.Key == "Betegnelse")
                    longtext_dialog_popup();
            }
        }
        /// <summary>
        /// Closes every alert of ultraDesktopAlert1 once focus leaves the grid.
        /// </summary>
        private void grid_lines_Leave(object sender, EventArgs e)
        {
            ultraDesktopAlert1.CloseAll();
        }
        /// <summary>
        /// Remove_tmp_line is called each time the grid gains focus.
        /// </summary>
        private void grid_lines_Enter(object sender, EventArgs e)
        {
            Remove_tmp_line();
        }
        /// <summary>
        /// Hit-tests the point under the mouse for a column and a row. A left press on the
        /// DragButton column selects and activates that row, so grid_lines_SelectionDrag finds it
        /// as the active row. A right press shows the line items of context_menu_lines on a data
        /// row and hides them anywhere else.
        /// </summary>
        private void grid_lines_MouseDown(object sender, MouseEventArgs e)
        {
            UIElement uIElement = grid_lines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn col = uIElement.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row = uIElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Left)
            {
                if (col != null && col.Key == "DragButton" && row != null)
                {
                    row.Selected = true;
                    row.Activated = true;
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                if (row != null && row.IsDataRow == true)
                {
                    this.context_menu_lines.Items["insert_line_under"].Visible = true;
                    this.context_menu_lines.Items["insert_line_at_bottom"].Visible = true;
                    this.context_menu_lines.Items["delete_line"].Visible = true;
                    this.context_menu_lines.Items["Separator1"].Visible = true;

                    this.context_menu_lines.Items["move_line_to_another_wo"].Visible = true;
                    this.context_menu_lines.Items["Separator4"].Visible = true;

                    this.context_menu_lines.Items["change_location"].Visible = true;
                    this.context_menu_lines.Items["Separator5"].Visible = true;

                    // show_batch_serie appears only on rows with AllowEdit activation. The row is
                    // always selected but is activated only when it is not NoEdit.
                    if (row.Activation == Activation.AllowEdit)
                        this.context_menu_lines.Items["show_batch_serie"].Visible = true;
                    else
                        this.context_menu_lines.Items["show_batch_serie"].Visible = false;

                    row.Selected = true;
                    if (row.Activation != Activation.NoEdit)
                        row.Activated = true;
                }
                else
                {
                    // Outside a data row, all line items and their separators are hidden.
                    this.context_menu_lines.Items["insert_line_under"].Visible = false;
                    this.context_menu_lines.Items["insert_line_at_bottom"].Visible = false;
                    this.context_menu_lines.Items["delete_line"].Visible = false;
                    this.context_menu_lines.Items["Separator1"].Visible = false;

                    this.context_menu_lines.Items["move_line_to_another_wo"].Visible = false;
                    this.context_menu_lines.Items["Separator4"].Visible = false;

                    this.context_menu_lines.Items["change_location"].Visible = false;
                    this.context_menu_lines.Items["Separator5"].Visible = false;

                    this.context_menu_lines.Items["show_batch_serie"].Visible = false;
                }
            }
        }
        private void grid_lines_ClickCell(object sender, ClickCellEventArgs e)
        {
            // A click on the stored row that is already active shows the remark popup at once; a click on
            // another row defers it to AfterRowActivate through LineCellClicked.
            if (e.Cell.Row.Activated)
            {
                int clicked_line_id;
                int.TryParse(Convert.ToString(e.Cell.Row.Cells["Id"].Value), out clicked_line_id);
                if (clicked_line_id > 0 && CurrentWo_TmpLine != null)
                    ShowLineRemarkPopup(CurrentWo_TmpLine.VareNr, CurrentWo_TmpLine.Betegnelse, CurrentWo_TmpLine.remark);
            }
            else
                LineCellClicked = true;

            // Clicking a non-active row other than the last removes the temporary line. With 5
            // rows, a click on index 2 removes it, while a click on index 4 does not, since 4 + 1
            // is not below 5.
            if (!e.Cell.Row.Activated && e.Cell.Row.Index + 1 < this.grid_lines.Rows.Count)
                Remove_tmp_line();
        }
        private void grid_lines_ClickCellButton(object sender, CellEventArgs e)
        {
            // The row is selected and activated before acting so that the clicked line is the
            // active one when it is deleted or its remark is edited.
            if (e.Cell.Row.Index >= 0)
            {
                grid_lines.Rows[e.Cell.Row.Index].Selected = true;
                grid_lines.Rows[e.Cell.Row.Index].Activated = true;

                if (e.Cell.Column.Key == "DeleteButton")
                {
                    // The clicked row's own line is deleted, also a new line (Id 0) that
                    // AfterRowActivate does not load.
                    if (e.Cell.Row.ListObject is OPGLIN_TMP clicked_line)
                        CurrentWo_TmpLine = clicked_line;
                    // When ListObject is not an OPGLIN_TMP, the line last loaded into
                    // CurrentWo_TmpLine is the one deleted.
                    this.DeleteLineFunc(true, CurrentWo_TmpLine.Id, true, true);
                }
                else if (e.Cell.Column.Key == "RemarkButton")
                    this.remark_dialog_popup();
            }
        }
        private void grid_lines_DoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// below_lines_clicked is cleared here and by the header and row double-click handlers.
        /// grid_lines_MouseDoubleClick inserts a new line only when it finds the flag still set
        /// from an earlier double-click.
        /// </summary>
        private void grid_lines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            below_lines_clicked = false;                              // Træk linie op
        }
        private void grid_lines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;                              // Træk linie op
        }
        private void grid_lines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            below_lines_clicked = false;                              // Træk linie op
            if (this.grid_lines.Rows.Count == 0)
            {
                Insert_new_line();                                    // Indsæt Ny linie
                grid_lines.PerformAction(UltraGridAction.EnterEditMode);        // Redigeringsmode
                SendKeys.Send("{ENTER}");                                       // Linien aktiveres
            }
        }
        /// <summary>
        /// Double-clicks on scroll bar parts only clear below_lines_clicked. Any other double-click
        /// first acts on the flag left from before: if it is still set, the temporary line is
        /// removed and a new one inserted. The flag is then set for the next double-click.
        /// </summary>
        private void grid_lines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //Element som dobbeltklikkes
            UltraGrid grid = sender as UltraGrid;
            UIElement uIElement = grid?.DisplayLayout.UIElement;
            UIElement element = uIElement?.ElementFromPoint(e.Location);

            //Hvis element er nedenstående scoll bar, skal der IKKE tilføjes ny linje og fokus skifte til ny linje.
            if (element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement))
                || element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement))
                || element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement))
                || element.GetType().Equals(typeof(Infragistics.Win.UltraWinGrid.GridScrollbarIntersectionUIElement)))
            {
                below_lines_clicked = false;                              // Træk linie op
            }
            else
            {
                if (below_lines_clicked)                                  // Træk linie op
                {
                    Remove_tmp_line();
                    Insert_new_line();                                    // Indsæt Ny linie
                }

                below_lines_clicked = true;                               // Træk linie op
            }
        }

        /// <summary>
        /// Dragging over the grid always offers a move. The rows scroll one line up while the
        /// pointer is within 20 pixels of the grid's top edge and one line down near its bottom; on
        /// a grid 300 pixels high, that is below 20 or above 280.
        /// </summary>
        private void grid_lines_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            //Scroll selectedRow
            var grid = sender as UltraGrid;
            var localPoint = grid.PointToClient(new Point(e.X, e.Y));

            //Detect mouse position and scroll rows
            if (localPoint.Y < 20)
                grid_lines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (localPoint.Y > grid.Height - 20)
                grid_lines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }
        /// <summary>
        /// Drops the rows carried by grid_lines_SelectionDrag onto the row under the pointer; a
        /// drop with no row beneath it does nothing. Each dragged row is moved to the target index.
        /// Then every grid row's LinieNr in CurrentWo_TmpHeader.WoLineTmp is set to its new index
        /// and the context is saved.
        /// </summary>
        private void grid_lines_DragDrop(object sender, DragEventArgs e)
        {
            UIElement IE = grid_lines.DisplayLayout.UIElement.ElementFromPoint(grid_lines.PointToClient(new Point(e.X, e.Y)));
            UltraGridRow targetRow = IE.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            if (targetRow != null)
            {
                //Find the target index
                int targetIndex = targetRow.Index;
                var draggedObject = e.Data.GetData(typeof(SelectedRowsCollection));
                foreach (UltraGridRow row in (SelectedRowsCollection)draggedObject)
                {
                    // RowMoved is set to true for each dropped row and is not cleared here.
                    RowMoved = true;
                    // With several rows dragged, each is moved to the same targetIndex in turn,
                    // and renumbering and saving run after every single move. For example, moving
                    // the row at index 3 to index 1 among four rows gives the moved line LinieNr
                    // 1, and the former rows 1 and 2 become 2 and 3.
                    grid_lines.Rows.Move(row, targetIndex);

                    foreach (UltraGridRow rows in grid_lines.Rows)
                    {
                        int line_id;
                        object obj = rows.Cells["id"].Value;
                        int.TryParse(Convert.ToString(obj), out line_id);

                        // The line is matched to the grid row by Id, and its LinieNr becomes the
                        // row's zero-based position in the grid.
                        CurrentWo_TmpHeader.WoLineTmp.Where(l_id => l_id.Id == line_id).FirstOrDefault().LinieNr = (short)(rows.Index);
                    }
                    WorkOrdersContext.SaveChanges();
                    grid_lines.Refresh();
                }
            }
        }
        /// <summary>
        /// The Selected.Rows collection handed to DoDragDrop is what grid_lines_DragDrop reads back
        /// by its SelectedRowsCollection type. An Id that doesn't parse counts as 0 and blocks the
        /// drag.
        /// </summary>
        private void grid_lines_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Tjekker at linie ikke er ny(!)
            object obj = grid_lines.ActiveRow.Cells["id"].Value;
            int wo_line_id;
            int.TryParse(Convert.ToString(obj), out wo_line_id);
            if (wo_line_id != 0)
            {
                grid_lines.DoDragDrop(grid_lines.Selected.Rows, DragDropEffects.Move);
            }
        }
    }
}
