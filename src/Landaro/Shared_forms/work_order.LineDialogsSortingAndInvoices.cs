/*
 * Handles the work order form's line note dialogs, line total and VAT arithmetic, grid layouts,
 * server-side line renumbering and the invoice list. The two note dialogs copy a grid cell into a
 * modal text form and write the text back on OK. For text lines the long-text dialog then
 * validates the active cell and either commits it, re-selects the row, or appends a new row. Each
 * of the three sort commands and renumber_lines rewrites LinieNr in OPGLIN_TMP with one ROW_NUMBER
 * update, shows a wait form held in the shared _runWaitForm field, and reloads the grid through
 * refresh_grid.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class work_order : System.Windows.Forms.Form
    {
        #region Notes

        /// <summary>
        /// Opens the shared note form on the active row's Betegnelse cell and writes the edited
        /// text back only when the dialog returns OK. For rows whose LinieType text is "Tekst" it
        /// then validates the active cell, and any validation error is shown in a message box.
        /// Requires grid_lines.ActiveRow to be set, because the cell is read before any null check.
        /// Returns whatever text ValidateDataCellInGrid placed in messages, or an empty string when
        /// no validation ran.
        /// </summary>
        private String longtext_dialog_popup()
        {
            string messages = "";

            using (Landaro.Functions.NotatForm qForm = new Landaro.Functions.NotatForm(Utilities.fixed_texts.Description))
            {
                qForm.tbNotat.Text = grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                // Selecting an empty range at position 0 puts the caret at the start of the text
                // instead of leaving the whole text selected.
                qForm.tbNotat.Select(0, 0);

                if (qForm.ShowDialog() == DialogResult.OK)
                {
                    grid_lines.ActiveRow.Cells["Betegnelse"].Value = qForm.tbNotat.Text;

                    if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        // A row with no pending changes needs no commit here, so this branch only
                        // validates and then moves on: to a new row when it is the last visible
                        // row, or back onto the same row otherwise.
                        if (grid_lines.ActiveRow.DataChanged == false)
                        {
                            // VisibleIndex is zero-based, so the row is the last visible one when
                            // its index equals VisibleRowCount - 1. For example, with 5 visible
                            // rows that is index 4.
                            if (grid_lines.DisplayLayout.ActiveRow.VisibleIndex == grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                if (ValidateDataCellInGrid(grid_lines.ActiveCell, ref messages) == false)
                                {
                                    Utilities.LandaroMessageBox.Show(messages + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    InsertNewRowIntoGrid();
                                }
                            }
                            else
                            {
                                if (ValidateDataCellInGrid(grid_lines.ActiveCell, ref messages) == false)
                                {
                                    Utilities.LandaroMessageBox.Show(messages + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // -1 marks "no active row". In that case the fallback below
                                    // activates the last row of the grid instead.
                                    int _grid_index = -1;
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        _grid_index = grid_lines.ActiveRow.Index;
                                    }

                                    // Re-activating and selecting the row by index can throw. Any
                                    // failure is only logged, and the edit above is kept.
                                    try
                                    {
                                        if (_grid_index != -1)
                                        {
                                            grid_lines.Rows[_grid_index].Activate();
                                            grid_lines.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                                            grid_lines.ActiveRow.Selected = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Utilities.Log_files.Error_log_email("TryCatch",
                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "work_order.cs note_dialog_popup (#ActivateRow)",
                                                    ex, "");
                                    }
                                }
                            }
                        }
                        else if (grid_lines.ActiveRow.DataChanged)
                        {
                            if (ValidateDataCellInGrid(grid_lines.ActiveCell, ref messages) == false)
                            {
                                Utilities.LandaroMessageBox.Show(messages + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                grid_lines.UpdateData();

                                if (grid_lines.DisplayLayout.ActiveRow.VisibleIndex == grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    InsertNewRowIntoGrid();
                                }
                            }
                        }
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Same modal note form as the long-text dialog, but it edits the row's "note" cell and
        /// does no validation. It always returns an empty string, and it requires an active row.
        /// </summary>
        private String line_note_dialog_popup()
        {
            string messages = "";

            using (Landaro.Functions.NotatForm qForm = new Landaro.Functions.NotatForm(Utilities.fixed_texts.Description))
            {
                qForm.tbNotat.Text = grid_lines.ActiveRow.Cells["note"].Value.ToString();
                qForm.tbNotat.Select(0, 0);

                if (qForm.ShowDialog() == DialogResult.OK)
                {
                    grid_lines.ActiveRow.Cells["note"].Value = qForm.tbNotat.Text;
                }
            }

            return messages;
        }

        /// <summary>
        /// Keeps the two voucher date combos in step: a change in either one is copied into the
        /// other. The sender's Name decides which one is the target.
        /// </summary>
        private void cbBilagsDato_ValueChanged(object sender, EventArgs e)
        {
            var _cb = (Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)sender; ;

            if (_cb.Name == "cbBilagsDato_info")
            {
                this.cbBilagsDato.Value = _cb.Value;
            }
            else
            if (_cb.Name == "cbBilagsDato")
            {
                this.cbBilagsDato_info.Value = _cb.Value;
            }
        }

        #endregion  Notes

        #region General

        /// <summary>
        /// Returns the line subtotal, rounded to 2 decimals with midpoint values rounded away from
        /// zero, and reports VAT through the ref arguments. vat_code 0 adds VAT on top of the
        /// subtotal, vat_code 1 treats the subtotal as already including VAT, and vat_code 2 zeroes
        /// both vat_pct and vat. Any other code leaves vat and vat_pct as the caller passed them.
        /// If an exception occurs, it is swallowed and the subtotal computed so far is returned.
        /// </summary>
        private decimal calculate_line_total(Decimal amount, Decimal price, Decimal discount_pct, int vat_code, ref Decimal vat_pct, ref Decimal vat)
        {
            decimal subtotal = (decimal)0;

            try
            {
                //Price and amount
                if (discount_pct > 0)
                {
                    subtotal = amount * price - ((amount * price) / 100) * discount_pct;
                }
                else
                {
                    subtotal = amount * price;
                }
                // Rounding happens before VAT is computed, so the VAT is based on the rounded
                // subtotal, not the raw product.
                subtotal = Math.Round(subtotal, 2, MidpointRounding.AwayFromZero);


                if (vat_code == 0)
                {
                    // VAT added on top. Example: a subtotal of 270 at 25 gives 270 * 25 / 100 =
                    // 67.50.
                    var _vat = subtotal * vat_pct / 100M;
                    vat = Math.Round(_vat, 2, MidpointRounding.AwayFromZero);
                }
                if (vat_code == 1)
                {
                    // Extracts the VAT already contained in the subtotal. Example: a subtotal of
                    // 270 at 25 gives 270 - 270 / 1.25 = 270 - 216 = 54.00.
                    var _vat = subtotal - (subtotal / (1M + vat_pct / 100M));
                    vat = Math.Round(_vat, 2, MidpointRounding.AwayFromZero);
                }
                if (vat_code == 2)
                {
                    vat_pct = 0.00M;
                    vat = 0.00M;
                }
            }
            catch
            { }
            return subtotal;
        }
        #endregion General

        #region Tekster

        /// <summary>
        /// Every column is hidden, made read-only and stripped of its row filter and sort indicator
        /// first, so only the "text" column configured afterwards becomes visible. Any column the
        /// data source adds therefore stays hidden by default.
        /// </summary>
        private void cbProjArter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;

            int colVisPos = 0;

            cbProjArter.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            cbProjArter.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbProjArter.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cbProjArter.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand band = layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.NoEdit;
                band.Columns[i].Hidden = true;

                Landaro.Utilities.GridFilter.disable_row_filter(band.Columns[i]);

                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            colVisPos += 1;

            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = colVisPos;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = SortIndicator.Ascending;

            layout.Override.SelectTypeRow = SelectType.Single;
        }

        /// <summary>
        /// Same column setup as cbProjArter. This one also makes clicks select the whole row and
        /// hides the column headers, so the dropdown shows a bare list of "text" values.
        /// </summary>
        private void cbProjArterLinjer_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colVisPos = 0;

            cbProjArterLinjer.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbProjArterLinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.NoEdit;
                band.Columns[i].Hidden = true;

                Landaro.Utilities.GridFilter.disable_row_filter(band.Columns[i]);

                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            colVisPos += 1;

            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = colVisPos;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        #endregion Tekster

        #region Toolbar Menu

        private void local_menu_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After confirmation, renumbers all lines of the work order selected in grid_list (and the
        /// active company) by LeveringsDato. It then reloads grid_lines. Requires
        /// grid_list.ActiveRow to be set.
        /// </summary>
        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                using (Landaro.DAL.db_conn cn = new db_conn(this.Name))
                {
                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);

                    // The CTE numbers the matching rows 1..n, and updating the CTE writes RN back
                    // into LinieNr of the underlying table. Ties on LeveringsDato are broken by
                    // the current LinieNr, so lines sharing a date keep their relative order. In
                    // SQL Server, NULL dates sort first in ascending order.
                    var sqlQry = "With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LeveringsDato, LinieNr) AS RN FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND (Company = @company) )UPDATE cte SET LinieNr = RN;";
                    cn.da.UpdateCommand = cn.cn.CreateCommand();
                    cn.da.UpdateCommand.CommandText = sqlQry;
                    // The work order id is taken from the list grid, not from grid_lines. The
                    // update therefore applies to whichever work order is active in grid_list.
                    cn.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", grid_list.ActiveRow.Cells["id"].Value.ToString());
                    cn.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                    try
                    {
                        // A failure here is logged and shown, and the grid is left as it was.
                        cn.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The using block still disposes the connection when this early return
                        // leaves it. The wait form, however, must be closed and disposed here by
                        // hand.
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs sort_lines_date_Click", ex, "");
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Utilities.LandaroMessageBox.Show(ex.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");

                    // Reloads the lines grid so the new LinieNr values and order become visible.
                    refresh_grid(true, true, "sort_lines_date_Click");

                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Renumbers the work order's lines in three groups. First come rows with LinieType 0,
        /// ordered by date. Next come LinieType 1 rows with VareType 0, 3, 4 or 5, ordered by
        /// padded VareNr and then by date. Last come LinieType 1 rows with VareType 1, ordered by
        /// padded VareNr.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                using (Landaro.DAL.db_conn cn = new db_conn(this.Name))
                {
                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);

                    // Each group flag is a CASE that yields a value only for that group's rows and
                    // NULL for every other row. Sorted DESC, the NULLs go last, which pulls the
                    // group ahead of all rows not yet placed. Rows that match no group get NULL
                    // for every key and are numbered last, in no defined order.
                    var sqlQry = "With cte As ( SELECT *, ROW_NUMBER() OVER " +
                                                        "( " +
                                                            "ORDER BY " +
                                                        "CASE WHEN LinieType = 0 THEN LinieType END DESC, " +
                                                        "CASE WHEN LinieType = 0 THEN LeveringsDato END, " +

                                                        "CASE WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, " +
                                                        "CASE WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, " +
                                                        "CASE WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END, " +

                                                        "CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, " +
                                                        "CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END " +
                                                        ") AS RN " +
                                                    "FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND (Company = @company) )" +
                                    "UPDATE cte SET LinieNr = RN;";

                    cn.da.UpdateCommand = cn.cn.CreateCommand();
                    cn.da.UpdateCommand.CommandText = sqlQry;
                    cn.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", grid_list.ActiveRow.Cells["id"].Value.ToString());
                    cn.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                    try
                    {
                        cn.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs sort_lines_type_01_Click", ex, "");
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Utilities.LandaroMessageBox.Show(ex.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");

                    refresh_grid(true, true, "sort_lines_type_Click");

                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Same renumbering as sort_lines_type_01_Click, but the two LinieType 1 groups are
        /// swapped. VareType 1 rows now follow the LinieType 0 rows, and the VareType 0, 3, 4 and 5
        /// group comes last.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                using (Landaro.DAL.db_conn cn = new db_conn(this.Name))
                {
                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);

                    var sqlQry = "With cte As ( SELECT *, ROW_NUMBER() OVER " +
                                                        "( " +
                                                            "ORDER BY " +
                                                        "CASE WHEN LinieType = 0 THEN LinieType END DESC, " +
                                                        "CASE WHEN LinieType = 0 THEN LeveringsDato END, " +

                                                        "CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, " +
                                                        "CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, " +

                                                        "CASE WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, " +
                                                        "CASE WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, " +
                                                        "CASE WHEN LinieType = 1 AND (VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END " +
                                                        ") AS RN " +
                                                    "FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND (Company = @company) )" +
                                    "UPDATE cte SET LinieNr = RN;";

                    cn.da.UpdateCommand = cn.cn.CreateCommand();
                    cn.da.UpdateCommand.CommandText = sqlQry;
                    cn.da.UpdateCommand.Parameters.AddWithValue("@wo_head_id", grid_list.ActiveRow.Cells["id"].Value.ToString());
                    cn.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                    try
                    {
                        cn.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs sort_lines_type_02_Click", ex, "");
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Utilities.LandaroMessageBox.Show(ex.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");

                    refresh_grid(true, true, "sort_lines_type_Click");

                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        private void collect_lines_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the gaps in LinieNr for all lines of one voucher number in the active company.
        /// The rows are renumbered 1..n while keeping their current order. Example: lines numbered
        /// 2, 5 and 9 become 1, 2 and 3.
        /// </summary>
        private void renumber_lines(int _bilagsNo)
        {
            using (Landaro.DAL.db_conn cn = new db_conn(this.Name))
            {
                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Re-nummerer.. [ linjer ]..", 200);

                // This scope is BilagsNr, not wo_head_id, so every line carrying that voucher
                // number is renumbered, whichever work order it belongs to.
                var sqlQry = "With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN FROM OPGLIN_TMP WHERE (BilagsNr = @bilagsNr) AND (Company = @company) )UPDATE cte SET LinieNr = RN;";
                cn.da.UpdateCommand = cn.cn.CreateCommand();
                cn.da.UpdateCommand.CommandText = sqlQry;
                cn.da.UpdateCommand.Parameters.AddWithValue("@bilagsNr", _bilagsNo);
                cn.da.UpdateCommand.Parameters.AddWithValue("@company", Landaro.Utilities.GlobalVar.ActiveId);
                try
                {
                    cn.da.UpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs renumber_lines", ex, "");
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    Utilities.LandaroMessageBox.Show(ex.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");

                refresh_grid(true, true, "renumber_lines");

                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Hides and unfilters every column, then shows only the voucher number, type text, date,
        /// net, VAT and total columns, all read-only and in that left-to-right order.
        /// </summary>
        private void gridInvoices_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colVisPos = 0;

            gridInvoices.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            gridInvoices.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            gridInvoices.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.disable_row_filter(band.Columns[i]);
            }

            colVisPos += 1;

            band.Columns["invBilagNr"].Header.Caption = "Bilag";
            band.Columns["invBilagNr"].Width = 90;
            band.Columns["invBilagNr"].Header.VisiblePosition = colVisPos;
            band.Columns["invBilagNr"].Hidden = false;
            band.Columns["invBilagNr"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["invBilagNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["invBilagNr"].CellActivation = Activation.NoEdit;

            colVisPos += 1;

            // TypeTxt is an unbound column filled by gridInvoices_InitializeRow. The Exists check
            // prevents a duplicate-column error when the layout is initialised again.
            if (!band.Columns.Exists("TypeTxt"))
            {
                band.Columns.Add("TypeTxt");
            }

            band.Columns["TypeTxt"].Style = ColumnStyle.Default;
            band.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["TypeTxt"].DataType = typeof(string);
            band.Columns["TypeTxt"].Hidden = false;
            band.Columns["TypeTxt"].Header.VisiblePosition = colVisPos;
            band.Columns["TypeTxt"].Header.Caption = "Type";
            band.Columns["TypeTxt"].Width = 100;
            band.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["TypeTxt"].CellActivation = Activation.NoEdit;

            colVisPos += 1;

            band.Columns["invDate"].Header.Caption = "Dato";
            band.Columns["invDate"].Width = 100;
            band.Columns["invDate"].Header.VisiblePosition = colVisPos;
            band.Columns["invDate"].Hidden = false;
            band.Columns["invDate"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["invDate"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            band.Columns["invDate"].NullText = " ";
            // Dates display as day-month-year with dashes. For example, 5 March of a year shows as
            // 05-03-yyyy with the four-digit year.
            band.Columns["invDate"].Format = "dd-MM-yyyy";
            band.Columns["invDate"].SortIndicator = SortIndicator.Disabled;
            band.Columns["invDate"].CellActivation = Activation.NoEdit;

            colVisPos += 1;

            band.Columns["invSubtotal"].Header.Caption = "Netto";
            band.Columns["invSubtotal"].Width = 100;
            band.Columns["invSubtotal"].Header.VisiblePosition = colVisPos;
            band.Columns["invSubtotal"].Hidden = false;
            band.Columns["invSubtotal"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["invSubtotal"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            band.Columns["invSubtotal"].NullText = " ";
            // Thousands separator and two decimals. For example, 12345.5 displays as 12,345.50
            // under an invariant-style culture; the actual separators follow the current culture.
            band.Columns["invSubtotal"].Format = "#,##0.00";
            band.Columns["invSubtotal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["invSubtotal"].CellActivation = Activation.NoEdit;

            colVisPos += 1;

            band.Columns["intMoms"].Header.Caption = "Moms";
            band.Columns["intMoms"].Width = 100;
            band.Columns["intMoms"].Header.VisiblePosition = colVisPos;
            band.Columns["intMoms"].Hidden = false;
            band.Columns["intMoms"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["intMoms"].ValueList = null;
            band.Columns["intMoms"].Format = "#,##0.00";
            band.Columns["intMoms"].SortIndicator = SortIndicator.Disabled;
            band.Columns["intMoms"].CellActivation = Activation.NoEdit;

            colVisPos += 1;

            band.Columns["invIalt"].Header.Caption = "I alt";
            band.Columns["invIalt"].Width = 100;
            band.Columns["invIalt"].Header.VisiblePosition = colVisPos;
            band.Columns["invIalt"].Hidden = false;
            band.Columns["invIalt"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["invIalt"].Format = "#,##0.00";
            band.Columns["invIalt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["invIalt"].SortIndicator = SortIndicator.Disabled;
            band.Columns["invIalt"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            Landaro.Functions.ultragrid.set_grid_override_settings(gridInvoices, false, true, true, false);
        }

        /// <summary>
        /// Fills the unbound TypeTxt cell with the description of the row's invoice_type value when
        /// that value is non-empty. Any exception, for example from a missing column, is logged and
        /// the row is left as it is.
        /// </summary>
        private void gridInvoices_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                if ((e.Row.Cells["invoice_type"].Value.ToString() ?? "") != "")
                {
                    Utilities.WorkOrderInvoiceType _invoice_type_state = Utilities.WorkOrderInvoiceType.Requisition;
                    int _invoice_state_value = 0;
                    // If invoice_type cannot be parsed, the value stays 0, and 0 is cast to
                    // WorkOrderInvoiceType as it is. The Requisition default above is always
                    // overwritten by this cast.
                    int.TryParse(e.Row.Cells["invoice_type"].Value.ToString(), out _invoice_state_value);
                    _invoice_type_state = (Utilities.WorkOrderInvoiceType)_invoice_state_value;

                    e.Row.Cells["TypeTxt"].Value = Landaro.Utilities.SystemEnums.GetDescription(_invoice_type_state);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch",
                                                 DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                 "work_order.cs.cs grid_proj_invoice_InitializeRow (#invoice_type)",
                                                 ex, "");
            }
        }

        /// <summary>
        /// Toggles _show_noshow_invoiced_lines and reloads grid_lines with ReloadData. Both
        /// branches then activate, select and scroll to the last row, but only when the grid has an
        /// active row after the reload.
        /// </summary>
        private void show_or_noshow_invoiced_lines_Click(object sender, EventArgs e)
        {
            if (_show_noshow_invoiced_lines == true)
            {
                _show_noshow_invoiced_lines = false;
                grid_lines.Rows.Refresh(RefreshRow.ReloadData);

                if (grid_lines.ActiveRow != null)
                {
                    grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                    grid_lines.Rows[grid_lines.Rows.Count - 1].Selected = true;

                    grid_lines.Focus();
                    grid_lines.ActiveRowScrollRegion.ScrollRowIntoView(grid_lines.ActiveRow);
                }
            }
            else if (_show_noshow_invoiced_lines == false)
            {
                _show_noshow_invoiced_lines = true;
                grid_lines.Rows.Refresh(RefreshRow.ReloadData);

                if (grid_lines.ActiveRow != null)
                {
                    grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                    grid_lines.Rows[grid_lines.Rows.Count - 1].Selected = true;

                    grid_lines.Focus();
                    grid_lines.ActiveRowScrollRegion.ScrollRowIntoView(grid_lines.ActiveRow);
                }
            }
        }

        /// <summary>
        /// The fixed price is always the sum of the material and service prices, and a value that
        /// cannot be parsed counts as 0. Example: 1200 and 800 give 2000. Both price handlers do
        /// the same sum, so editing either field recomputes the total.
        /// </summary>
        private void tb_material_price_ValueChanged(object sender, EventArgs e)
        {
            decimal _material_price = 0.00M;
            decimal.TryParse(tb_material_price.Value.ToString(), out _material_price);

            decimal _ydelser_price = 0.00M;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out _ydelser_price);

            tb_fixed_price.Value = _material_price + _ydelser_price;
        }

        /// <summary>
        /// Mirrors tb_material_price_ValueChanged, so a change to the service price also updates
        /// tb_fixed_price.
        /// </summary>
        private void tb_ydelser_price_ValueChanged(object sender, EventArgs e)
        {
            decimal _material_price = 0.00M;
            decimal.TryParse(tb_material_price.Value.ToString(), out _material_price);

            decimal _ydelser_price = 0.00M;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out _ydelser_price);

            tb_fixed_price.Value = _material_price + _ydelser_price;
        }

        #endregion Toolbar Menu
    }
}
