using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
 
using Landaro.Utilities;
using Landaro.Kob.Classes;

using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.User;
using Landaro.ThirdParty;
using FastReport;

using Infragistics.Win.UltraWinGrid;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : System.Windows.Forms.Form
    {

        #region "Line Events"

        private void gridLines_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!is_archive)
            {
                lErrorText.Text = "";
                if (this.ActiveControl == gridLines)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        if (gridLines.Rows.Count == 0)
                        {
                            try
                            {
                                addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                                this.gridLines.ActiveRow.Cells["LinieType"].Activate();
                                gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            }
                            catch { }
                        }
                        else if (gridLines.Rows.Count > 0)
                        {
                            try
                            {
                                if (!rowEditTemplateLine.IsShown)
                                {
                                    if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        if (!gridLines.ActiveRow.IsAddRow)
                                        {
                                            addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                                            gridLines.Rows[this.gridLines.Rows.Count - 1].Activate();

                                            gridLines.Rows[(this.gridLines.Rows.Count - 1)].Selected = true;

                                            this.gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            this.gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                                            this.gridLines.ActiveRow.Cells["LinieType"].Activate();

                                            gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                            e.Handled = true;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        if (this.gridLines.ActiveRow != null && !this.gridLines.ActiveRow.IsAddRow)
                        {
                            e.Handled = true;
                            DeleteKey_Pressed();

                            check_total();
                        }
                    }
                    else if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter))
                    {
                        if (this.gridLines.ActiveRow != null)
                        {
                            string oldActiveCellKey = "";
                            if (this.gridLines.ActiveCell != null)
                                oldActiveCellKey = this.gridLines.ActiveCell.Column.Key;

                            gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            if (oldActiveCellKey != "")
                                this.gridLines.ActiveRow.Cells[oldActiveCellKey].Activate();
                        }
                    }
                }
            }
        }

        private void gridLines_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!is_archive)
            {
                try
                {

                    if (this.gridLines.ActiveRow != null)
                    {
                        int i = (int)e.KeyChar;

                        bool key_is_digit = char.IsDigit(e.KeyChar);
                        bool key_is_letter_or_digit = char.IsLetterOrDigit(e.KeyChar);
                        bool key_is_symbol = ((i >= 32 && i <= 47) || (i >= 91 && i <= 96) || (i >= 123 && i <= 126));
                        bool key_is_minus = i == 45;

                        if (key_is_letter_or_digit || key_is_symbol || key_is_minus)
                        {
                            double v = 0;
                            if (this.gridLines.ActiveRow != null)
                            {
                                Infragistics.Win.UltraWinGrid.UltraGridCell cell = this.gridLines.ActiveCell;
                                if (cell.Column.Key == "VareNr")
                                {
                                    if (key_is_letter_or_digit || key_is_symbol)
                                    {
                                        _VareNrBefore = tbVareNrEdit.Text;
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        this.tbVareNrEdit.Value = e.KeyChar;
                                        this.tbVareNrEdit.Focus();
                                        SendKeys.Send("{RIGHT}");
                                    }
                                    else
                                    {
                                        ShowError(true, "Ulovlig værdi i varenummer");
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    }
                                }
                                else if (cell.Column.Key == "Antal")
                                {
                                    if (key_is_digit)
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        double.TryParse(e.KeyChar.ToString(), out v);
                                        tbAntal_line.Value = v;
                                        tbAntal_line.Focus();
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                    }
                                    else if (key_is_minus)
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        tbAntal_line.Focus();
                                        SendKeys.Send("{SUBTRACT}");
                                    }
                                    else
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        ShowError(true, "Ulovlig værdi, antal skal indeholde tal!");
                                    }
                                }
                                else if (cell.Column.Key == "Pris")
                                {
                                    if (key_is_digit)
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        double.TryParse(e.KeyChar.ToString(), out v);
                                        tbPris_line.Value = v;
                                        tbPris_line.Focus();
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                    }
                                    else
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        ShowError(true, "Ulovlig værdi, pris skal indeholde tal >= 0!");
                                    }
                                }
                                else if (cell.Column.Key == "RabatPct")
                                {
                                    if (key_is_digit)
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        double.TryParse(e.KeyChar.ToString(), out v);
                                        tbRabatPct_line.Value = v;
                                        tbRabatPct_line.Focus();
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                    }
                                    else
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        ShowError(true, "Ulovlig værdi, rabat procent skal indeholde tal >= 0!");
                                    }
                                }
                                else if (cell.Column.Key == "list_price")
                                {
                                    if (key_is_digit)
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        double.TryParse(e.KeyChar.ToString(), out v);
                                        tblistprice_line.Value = v;
                                        tblistprice_line.Focus();
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                        SendKeys.Send("{LEFT}");
                                    }
                                    else
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        ShowError(true, "Ulovlig værdi, liste kostpris skal indeholde tal >= 0!");
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }

        }

        private void gridLines_Leave(object sender, EventArgs e)
        {
            if (rowEditTemplateLine.IsShown)
            {
                this.buCancel.PerformClick();
            }
        }
        /// <summary>
        /// Start dragging
        /// </summary>
        private void gridLines_SelectionDrag(object sender, CancelEventArgs e)
        {
            if (!is_archive)
            {
                gridLines.DoDragDrop(this.gridLines.Selected.Rows, System.Windows.Forms.DragDropEffects.Move);
            }
        }
        /// <summary>
        /// Scrolls the grid
        /// </summary>
        private void gridLines_DragOver(object sender, DragEventArgs e)
        {
            if (!is_archive)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;

                UltraGrid grid = sender as UltraGrid;
                System.Drawing.Point pt = grid.PointToClient(new Point(e.X, e.Y));

                if (pt.Y < 20)
                    gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                else if (pt.Y > grid.Height - 20)
                    gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }
        /// <summary>
        /// Do the move
        /// </summary>
        private void gridLines_DragDrop(object sender, DragEventArgs e)
        {
            if (!is_archive)
            {
                int selectedRowIndex;
                Infragistics.Win.UIElement v = gridLines.DisplayLayout.UIElement.ElementFromPoint(gridLines.PointToClient(new Point(e.X, e.Y)));
                UltraGridRow targetGridRow = v.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
                if (targetGridRow != null)
                {
                    selectedRowIndex = targetGridRow.Index;
                    SelectedRowsCollection dragedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                    foreach (UltraGridRow row in dragedRows)
                    {
                        gridLines.Rows.Move(row, selectedRowIndex);

                        foreach (UltraGridRow row_draged in gridLines.Rows)
                        {
                            DataRow dr = (row_draged.ListObject as DataRowView).Row;
                            int rowIndex = _dsLines.Tables[Tbl_lines].Rows.IndexOf(dr);

                            _dsLines.Tables[Tbl_lines].Rows[rowIndex]["LinieNr"] = row_draged.Index;
                            int i_result = ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables[Tbl_lines], rowIndex, 1, true, "Id");
                        }
                        _dsLines.Tables[Tbl_lines].AcceptChanges();
                        this.gridLines.Refresh();
                    }
                }
            }
        }

        private void gridLines_BeforeRowEditTemplateDisplayed(object sender, BeforeRowEditTemplateDisplayedEventArgs e)
        {
            if (!is_archive)
            {
                try
                {
                    gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["art_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["Employee_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["ItemPrics"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["Proj_hvd_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["arbj_proj_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gridLines.DisplayLayout.Bands[0].Columns["sales_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                    int proj_hvd_id = 0;
                    int.TryParse(this.gridLines.ActiveRow.Cells["Proj_hvd_id"].Value.ToString(), out proj_hvd_id);

                    gridLines.Selected.Rows.Clear();
                    this.gridLines.Refresh();
                    gridLines.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;

                    if (proj_hvd_id != 0)
                    {
                        System.Data.DataTable dt = DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(proj_hvd_id);

                        cbart_id.DataSource = dt;
                        cbart_id.DisplayMember = "text";
                        cbart_id.ValueMember = "id";
                    }

                    this.tbVareNrEdit.TabStop = true;
                    this.tbVareNrEdit.Enabled = true;

                    tbBetegnelse_line.TabStop = Landaro.Parameters.creditor_settings.description_field_tab;
                    tbAntal_line.TabStop = Landaro.Parameters.creditor_settings.quantity_field_tab;
                    cbLokation.TabStop = Landaro.Parameters.creditor_settings.location_field_tab;
                    cbDimension.TabStop = Landaro.Parameters.creditor_settings.dimensions_field_tab;
                    tbPris_line.TabStop = Landaro.Parameters.creditor_settings.price_field_tab;
                    tbRabatPct_line.TabStop = Landaro.Parameters.creditor_settings.discount_field_tab;
                    cb_arbj_proj_type_line.TabStop = Landaro.Parameters.creditor_settings.external_type_field_tab;
                    cbProj_hvd_id.TabStop = Landaro.Parameters.creditor_settings.external_no_field_tab;
                    cbart_id.TabStop = Landaro.Parameters.creditor_settings.external_art_field_tab;
                    tb_sales_price_line.TabStop = Landaro.Parameters.creditor_settings.sales_price_field_tab;
                    cbMedarIni_line.TabStop = Landaro.Parameters.creditor_settings.employee_ini_tab;
                    tblistprice_line.TabStop = Landaro.Parameters.creditor_settings.list_price_tab;
                    tbEnhed_line.TabStop = Landaro.Parameters.creditor_settings.line_column_unit_tab;

                    cbLokation.Enabled = true;
                    tbAntal_line.Enabled = true;
                    tbPris_line.Enabled = true;
                    tbRabatPct_line.Enabled = true;

                    if (this.gridLines.ActiveRow.Cells["LinieType"].Text.ToLower() == "text")
                    {
                        tbVareNrEdit.TabStop = false;
                        tbVareNrEdit.Enabled = false;

                        cbLokation.TabStop = false;
                        cbLokation.Enabled = false;

                        cbDimension.TabStop = false;

                        tbAntal_line.TabStop = false;
                        tbAntal_line.Enabled = false;

                        tbPris_line.TabStop = false;
                        tbPris_line.Enabled = false;

                        tbRabatPct_line.TabStop = false;
                        tbRabatPct_line.Enabled = false;


                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
